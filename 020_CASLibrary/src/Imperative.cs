/*
 * Demonstrates an imperative code access security check: CreateFile demands write access to one
 * fixed file path between two debug messages, while CreateAnotherFile just logs.
 */
using System.Security.Permissions;

namespace CASLibrary
{
    public class Imperative
    {
        public void CreateFile()
        {
            FileIOPermission writePermission =
                new FileIOPermission(FileIOPermissionAccess.Write, System.IO.Path.GetFullPath(@"C:\SEC\myfile.txt"));
            
            System.Diagnostics.Debug.WriteLine("About to demand Write Permissions on myfile.txt");
            // Throws a SecurityException if a caller lacks this permission, so the second message
            // is skipped.
            writePermission.Demand();
            System.Diagnostics.Debug.WriteLine("Completed demand for Write Permissions.");
        }

        public void CreateAnotherFile()
        {
            System.Diagnostics.Debug.WriteLine("Executing CreateAnotherFile");
        }
    }
}
