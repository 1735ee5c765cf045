namespace Ixvotix.AudioLab
{
    using System;
    using Ixvotix.AudioLab.Native;

    /// <summary>
    /// Arguments for one processing callback; the input is fixed, the handler may replace the
    /// output buffer.
    /// </summary>
    public class AudioProcessDataEventArgs : EventArgs
    {
        private AudioBuffer _m_InBuffer;
        private AudioBuffer _m_OutBuffer;
        private bool _m_SendOutputData;

        public AudioBuffer InBuffer
        {
            get
            {
                AudioBuffer _r_ = _m_InBuffer;
                return _r_;
            }
        }

        public AudioBuffer OutBuffer
        {
            get
            {
                AudioBuffer _r_ = _m_OutBuffer;
                return _r_;
            }
            set
            {
                _m_OutBuffer = value;
            }
        }

        /// <summary>
        /// Whether the output buffer is passed on after the handler returns.
        /// </summary>
        public bool SendOutputData
        {
            get
            {
                bool _r_ = _m_SendOutputData;
                return _r_;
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
