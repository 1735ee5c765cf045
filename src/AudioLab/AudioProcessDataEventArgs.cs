/*
 * Event data for one processing pass: an input AudioBuffer that is read-only, and an output buffer
 * and a SendOutputData flag that a handler may replace or change.
 */
namespace Ixvotix.AudioLab
{
    using System;
    using Ixvotix.AudioLab.Native;

    public class AudioProcessDataEventArgs : EventArgs
    {
        private AudioBuffer _m_InBuffer;
        private AudioBuffer _m_OutBuffer;
        private bool _m_SendOutputData;

        public AudioBuffer InBuffer
        {
            get
            {
                return _m_InBuffer;
            }
        }

        public AudioBuffer OutBuffer
        {
            get
            {
                return _m_OutBuffer;
            }
            set
            {
                _m_OutBuffer = value;
            }
        }

        /// <summary>
        /// Starts from the constructor value; the args object stores only references, so the
        /// buffers passed in are the ones handlers see.
        /// </summary>
        public bool SendOutputData
        {
            get
            {
                return _m_SendOutputData;
            }
            set
            {
                _m_SendOutputData = value;
            }
        }

        public AudioProcessDataEventArgs(AudioBuffer _in_Buffer, 
                                          AudioBuffer _out_Buffer, 
                                          Boolean _a_SendOutputData )
		{
			_m_InBuffer = _in_Buffer;
			_m_OutBuffer = _out_Buffer;
	        _m_SendOutputData = _a_SendOutputData;
		}
    };
}
