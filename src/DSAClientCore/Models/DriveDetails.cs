/*
 * Drive entry with a caption and a property list that starts empty and can only be added to.
 */
using System.Collections.Generic;

namespace DSAClientCore.Models
{
    public class DriveDetails
    {
        public string Caption { get; set; }
        public List<Dictionary<string, string>> Properties { get; }

        public DriveDetails()
        {
            this.Properties = new List<Dictionary<string, string>>();
        }
    }
}
