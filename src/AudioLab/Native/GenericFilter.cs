/*
 * TALGenericFilter forwards library loading and sending an output buffer's proxy to native code
 * for a filter instance. _ProcessDataEvent_ owns a native callback dispatcher for a process-data
 * event. ClearReff resets the VCL method property on a nonzero handle and deletes the dispatcher.
 * CheckReff and RemoveReff decide when to clear or re-register based on the delegate passed.
 */
namespace Ixvotix.AudioLab.Native
{
    using System;
    using Ixvotix.AudioLab.Native;
	
    public class TALGenericFilter
    {
        public static void _LoagVCLLibrary_()
        {
            Module1.ali();
        }

        public static unsafe void SendData( int Instance, AudioBuffer OutBuffer ) 
        {
            Module1.awh( Instance, ( TSLUniVCBufferProxy* ) OutBuffer.GetProxy() );
        }
    };

namespace SLGenericFilter
{
    public partial class _ProcessDataEvent_ : IDisposable
    {
        private unsafe _CALLBACK_ProcessDataEvent_* _m_Dispatcher;

        public _ProcessDataEvent_()
        {
        }

        private unsafe void Destroy()
        {
            if (_m_Dispatcher != null)
                Module1.DeleteProcessDataCallback(_m_Dispatcher, 1U);
            _m_Dispatcher = null;
        }

        /// <summary>
        /// Clears only when the delegate passed is null, that is once no handlers remain, and only
        /// if a dispatcher exists.
        /// </summary>
        public unsafe void RemoveReff(int aHandle, string aEventName, AudioProcessDataEvent aDelegate)
        {
            if (_m_Dispatcher != null && aDelegate == null)
                ClearReff(aHandle, aEventName);
        }

        public unsafe void ClearReff(int aHandle, string aEventName)
        {
            if (aHandle != 0)
                Vcl.Native.Access.VCL_SetMethodProperty(aHandle, aEventName, 0, 0);
            if (_m_Dispatcher != null)
                Module1.DeleteProcessDataCallback(_m_Dispatcher, 1U);
            _m_Dispatcher = null;
        }

        /// <summary>
        /// Clears first, so any existing dispatcher is deleted before AddReff runs.
        /// </summary>
        public void CheckReff(int aHandle, string aEventName, AudioProcessDataEvent aDelegate)
        {
            if (aDelegate != null && aDelegate.GetInvocationList().GetLength(0) != 0)
            {
                ClearReff(aHandle, aEventName);
                AddReff(aHandle, aEventName, aDelegate);
            }
        }

        /// <summary>
        /// Deletes the dispatcher but, unlike ClearReff, leaves the VCL method property set.
        /// </summary>
        protected virtual void Dispose(bool fDisposing)
        {
            if (fDisposing)
                Destroy();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}

}
