/*
 * Wraps one integer in a property; disposal runs the private cleanup step, then tells the garbage
 * collector to skip finalization.
 */
using System;

namespace Disposable
{
    public class DisposableObject : IDisposable
    {
        private int memberData;

        public int SomeProperty { get => memberData; set => memberData = value; }

        private void Cleanup()
        {

        }

        public void Dispose()
        {
            Cleanup();
            GC.SuppressFinalize(this);
        }
    }
}
