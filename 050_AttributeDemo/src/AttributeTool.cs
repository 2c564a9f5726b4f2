using System.Reflection;

namespace AttributeDemo
{
    public class AttributeTool
    {
        public static CodeAuthorAttribute GetMethodAuthor(MethodBase method)
        {
            // Get the custom attributes for the item
            object[] attrs = method.GetCustomAttributes(typeof(CodeAuthorAttribute), inherit: true);

            // We know the 0th one is the one we want since we only have 1 attribute
            // in our project
            return (CodeAuthorAttribute)attrs[0];
        }

        
    }
}
