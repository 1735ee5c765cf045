/*
 * TimeStamp exposes the availability flag and the begin and end times of a MediaBuffer by
 * forwarding each get and set to native code. MediaBuffer creates its TimeStamp once and returns
 * it from GetTimeStamp.
 */
namespace Ixvotix.AudioLab
{
    using Ixvotix.AudioLab.Native;

	public class TimeStamp
	{
        protected MediaBuffer pBuffer;

        internal TimeStamp( MediaBuffer buffer )
        {
            pBuffer = buffer;
        }

        /// <summary>
        /// Each accessor fetches the native pointer at call time, so TimeStamp stores no values and
        /// sees whatever pointer a subclass such as AudioBuffer returns.
        /// </summary>
        public unsafe bool GetAvailable()
        {
            return Module1.aiq( (TMLVCSimpleMediaBuffer*)pBuffer.GetIntPasBuffer() );
        }

        public unsafe void SetAvailable(bool value)
        {
            Module1.air( (TMLVCSimpleMediaBuffer*)pBuffer.GetIntPasBuffer(), value );
        }

    	public unsafe long GetBeginTime()
    	{
    		return Module1.ais( (TMLVCSimpleMediaBuffer*)pBuffer.GetPasBuffer() );
    	}
    
        public unsafe void SetBeginTime(long value)
        {
            Module1.ait( (TMLVCSimpleMediaBuffer*)pBuffer.GetPasBuffer(), value );
        }
    
        public unsafe long GetEndTime()
        {
            return Module1.aiu( (TMLVCSimpleMediaBuffer*)pBuffer.GetPasBuffer() );
        }
    
        public unsafe void SetEndTime(long value)
        {
            Module1.aiv( (TMLVCSimpleMediaBuffer*)pBuffer.GetPasBuffer(), value );
        }
    }

	public abstract class MediaBuffer : SignalLab.GenericBuffer
	{
        protected TimeStamp FTimeStamp;

        protected MediaBuffer GetInstance()
        {
            return this;
        }

        public unsafe TSLVCSimpleGenericBuffer* GetIntPasBuffer()
        {
            return (TSLVCSimpleGenericBuffer*)GetPasBuffer();
        }

        /// <summary>
        /// Created before any subclass has set its pointer; this works because TimeStamp only keeps
        /// the buffer reference until an accessor runs.
        /// </summary>
        public MediaBuffer()
		{
            FTimeStamp = new TimeStamp( GetInstance() );
		}

		public TimeStamp GetTimeStamp()
		{
			return FTimeStamp;
		}
	}
};
