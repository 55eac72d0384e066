/*
 * Empty model with only a public parameterless constructor and no members.
 */
using DSACustomDetection.Models;

namespace DSACustomDetection.Models
{
    public class Message
    {
        public Message() { }

    }
}
