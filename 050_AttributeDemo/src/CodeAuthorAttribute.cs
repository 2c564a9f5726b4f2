/*
 * A method-only attribute holding an author's name and e-mail; both are set only by the
 * constructor, and a method takes at most one.
 */
using System;

namespace AttributeDemo
{
    [AttributeUsage(AttributeTargets.Method)]
    public class CodeAuthorAttribute : Attribute
    {
        public CodeAuthorAttribute(string authorName, string authorEmail)
        {
            AuthorName = authorName;
            AuthorEmail = authorEmail;
        }

        public string AuthorName { get; private set; }

        public string AuthorEmail { get; private set; }
    }
}
