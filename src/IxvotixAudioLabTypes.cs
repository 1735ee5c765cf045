/*
 * Shared AudioLab types: two event delegate signatures, plus enums with Int32 backing whose values
 * are set explicitly and run from 0 without gaps, which fixes each member's integer value by its
 * declaration.
 */
namespace Ixvotix
{
	namespace AudioLab
	{
		/// <summary>
		/// Takes the sender and an AudioGenerateEventArgs, and the next delegate has the same shape
		/// with AudioProcessDataEventArgs.
		/// </summary>
		public delegate void AudioGenerateEvent( object Sender, AudioGenerateEventArgs Args );
		public delegate void AudioProcessDataEvent( object Sender, AudioProcessDataEventArgs Args );

		public enum DSCaptureDialog : int
		{
			AudioCapture = 0,
			TVAudio = 1,
			AudioCapturePin = 2,
		}

		public enum DSDriverInfo : int
		{
			DisplayName = 0,
			DriverName = 1,
			Both = 2,
		}

		/// <summary>
		/// Eighteen speaker positions numbered 0 to 17; these are sequential numbers, not bit
		/// flags, so they cannot be combined.
		/// </summary>
		public enum Speaker : int
		{
			FrontLeft = 0,
			FrontRight = 1,
			FrontCenter = 2,
			Subwoofer = 3,
			BackLeft = 4,
			BackRight = 5,
			FrontLeftOfCenter = 6,
			FrontRightOfCenter = 7,
			BackCenter = 8,
			SideLeft = 9,
			SideRight = 10,
			TopCenter = 11,
			TopFrontLeft = 12,
			TopFrontCenter = 13,
			TopFrontRight = 14,
			TopBackLeft = 15,
			TopBackCenter = 16,
			TopBackRight = 17,
		}

		/// <summary>
		/// Used as the second argument of both WMF status Delegate signatures, with values 0 to 43.
		/// </summary>
		public enum WMFStatus : int
		{
			Error = 0,
			Opened = 1,
			BufferingStarted = 2,
			BufferingStopped = 3,
			EndOfFile = 4,
			EndOfSegment = 5,
			EndOfStreaming = 6,
			Locating = 7,
			Connecting = 8,
			NoRights = 9,
			MissingCodec = 10,
			Started = 11,
			Stopped = 12,
			Closed = 13,
			Striding = 14,
			Timer = 15,
			IndexProgress = 16,
			SaveAsStart = 17,
			SaveAsStop = 18,
			NewSourceFlags = 19,
			NewMetaData = 20,
			BackupRestoreBegin = 21,
			SourceSwitch = 22,
			AcquireLicence = 23,
			Individualize = 24,
			NeedsIndividualization = 25,
			NoRightsEx = 26,
			BackupRestoreEnd = 27,
			BackupRestoreConnecting = 28,
			BackupRestoreDisconnecting = 29,
			ErrorWithUrl = 30,
			RestrictedLicence = 31,
			ClientConnect = 32,
			ClientDisconnect = 33,
			NativeOutputPropsChanged = 34,
			ReconnectStart = 35,
			ReconnectEnd = 36,
			ClientConnectEx = 37,
			ClientDisconnectEx = 38,
			SetFECSpan = 39,
			PrerollReady = 40,
			PrerollComplete = 41,
			ClientProperties = 42,
			LicenceUrlSignatureState = 43,
		}

		/// <summary>
		/// Matches the first five WMFStatus values by number and name, but 5 is WMT_EOF here while
		/// it is EndOfSegment in WMFStatus.
		/// </summary>
		public enum WMT_STATUS : int
		{
			WMT_ERROR = 0,
			WMT_OPENED = 1,
			WMT_BUFFERING_START = 2,
			WMT_BUFFERING_STOP = 3,
			WMT_END_OF_FILE = 4,
			WMT_EOF = 5,
		}
	}
}
