/*
 * Wraps a native audio buffer pointer as a managed object. The constructor takes a native
 * reference, and Dispose gives it back once. Format fields such as channel count, bit width and
 * data step are cached by PopulateCahces and reloaded after the native arithmetic and Assign
 * calls. Samples are read and written in place through FDataPtr by byte offset arithmetic, and
 * Write, Modify and SetItem call Unique before writing. The indexer hands out an AudioBufferSample
 * that fixes a sample index, so buffer[i][ch] reaches GetItem(ch, i).
 */
namespace Ixvotix.AudioLab
{
    using System;
    using Ixvotix.AudioLab.Native;

    /// <summary>
    /// A view of one sample index across channels that holds only the owner and FItemNo, so every
    /// access goes back to the owner buffer.
    /// </summary>
    public class AudioBufferSample
    {
        protected AudioBuffer FOwner;
        protected int FItemNo;
        internal AudioBufferSample( AudioBuffer AOwner, int AItemNo)
        {
            FOwner = AOwner;
            FItemNo = AItemNo;
        }

        /// <summary>
        /// The argument is the channel, not the sample: it becomes GetItem's Channel while FItemNo
        /// becomes Index, so an out-of-range channel reads 0 and a write to it stores nothing.
        /// </summary>
        public int this[ uint index] 
        { 
            get 
            {
                return FOwner.GetItem( index, (uint)FItemNo );
            }

            set
            {
                FOwner.SetItem( index, (uint)FItemNo, value );
            }
        }

        /// <summary>
        /// A negative index becomes a large uint, so -1 turns into 4294967295 and is treated as an
        /// out-of-range channel.
        /// </summary>
        public int this[ int index] 
        { 
            get 
            {
                return FOwner.GetItem( (uint)index, (uint)FItemNo );
            }

            set
            {
                FOwner.SetItem( (uint)index, (uint)FItemNo, value );
            }
        }

        public int GetChannels()
        {
            return (int) FOwner.GetChannels();
        }

        public int GetChannelMask()
        {
            return FOwner.GetChannelMask();
        }
    }

    public class AudioBuffer : MediaBuffer
	{
        protected uint FChannels;
        protected uint FBitsPerSample;
        protected uint FDataStep;
        protected uint FSampleBitWidth;
        protected uint FSamplesPerSecond;
        protected Int32 FChannelMask;

        protected unsafe TALExposedAudioBuffer* pPasBuffer;

		public AudioBuffer( Boolean __unnamed000, Int32 Handle)
		{}

		public unsafe AudioBuffer( TALVCSimpleAudioBuffer* PascalBuffer )
		{
			// Stored before AddRef so that Dispose in the finally block releases the added reference
			// if the cache fill throws.
			pPasBuffer = (TALExposedAudioBuffer*) PascalBuffer;
			// Set only after PopulateCahces returns, so an exception from AddRef or the cache fill
			// leads to Dispose(true) in the finally block.
			bool succeeded = false;
			try
			{
                Module1.AddRefBuffer( (TSLVCSimpleGenericBuffer*)pPasBuffer );
    			PopulateCahces();
	    		succeeded = true;
		    } finally
			{
    			if( !succeeded )
	    			Dispose(true);
			}
		}

		private unsafe void FreeBuffer()
		{
			// Released once: a second Dispose finds no pointer.
			if( pPasBuffer != null )
				Module1.aha( (TSLVCSimpleGenericBuffer*)pPasBuffer );
			pPasBuffer = null;
		}

		public unsafe void RemoveOwnerShip()
		{
			Module1.ReleaseBufferNoop( (TSLVCSimpleGenericBuffer*)pPasBuffer );
		}

		/// <summary>
		/// Compares bytes through Read, which does not call Unique; buffers of different byte size
		/// are unequal, and two empty buffers are equal.
		/// </summary>
		public unsafe bool IsEqual( AudioBuffer Other )
		{
			bool equal = ( GetByteSize() == Other.GetByteSize() );
			if( equal )
			{
				int byteSize = (int)GetByteSize();
				Byte* thisData = Read();
				Byte* otherData = Other.Read();
				for( int i = 0; i < byteSize; i ++ )
				{
					if( thisData[ i ] != otherData[ i ] )
					{
						equal = false;
						break;
					}
				}
			}

			return equal;
		}

        public unsafe void Copy( AudioBuffer Src)
		{
            uint copySize;

			// copySize is the smaller byte size: copying a 512-byte source into a 1024-byte buffer
			// moves 512 bytes.
			if( GetByteSize() < Src.GetByteSize() )
				copySize = GetByteSize();
else				copySize = Src.GetByteSize();

            // Passes true, the flag Modify uses, only when the source is smaller and so cannot
            // overwrite every byte; otherwise it passes the flag Write uses.
            Unique( Src.GetByteSize() < GetByteSize() );
			
            Module1.memcpy( FDataPtr, Src.Read(), copySize );
		}

        public unsafe void Zero()
		{
			// Other widths are cleared with memset over GetByteSize bytes, and Write makes the
			// buffer unique first.
			if( GetSampleBitWidth() == 8 )
				Assign(0);
			else
				Module1.memset( Write(), 0, GetByteSize() );
		}

		/// <summary>
		/// The operation runs natively on both buffers, so the cached format fields are reloaded
		/// afterwards; every other Add, Subtract, Multiply and Divide overload follows this
		/// pattern.
		/// </summary>
		public unsafe void Add( AudioBuffer rhs)
		{
			Module1.ahz( (TALVCSimpleAudioBuffer*)pPasBuffer, (TALVCSimpleAudioBuffer*)rhs.pPasBuffer );
			PopulateCahces();
		}

		public unsafe void Add(Int32 value)
		{
			Module1.ahq( (TALVCSimpleAudioBuffer*)pPasBuffer, value );
			PopulateCahces();
		}

		public unsafe void Subtract( AudioBuffer rhs)
		{
			Module1.aia( (TALVCSimpleAudioBuffer*)pPasBuffer, (TALVCSimpleAudioBuffer*)rhs.pPasBuffer );
			PopulateCahces();
		}

		public unsafe void Subtract(Int32 value)
		{
			Module1.ahr( (TALVCSimpleAudioBuffer*)pPasBuffer, value );
			PopulateCahces();
		}

		public unsafe void Multiply( AudioBuffer rhs)
		{
			Module1.aib( (TALVCSimpleAudioBuffer*)pPasBuffer, (TALVCSimpleAudioBuffer*)rhs.pPasBuffer );
			PopulateCahces();
		}

		public unsafe void Multiply(Int32 value)
		{
			Module1.ahs( (TALVCSimpleAudioBuffer*)pPasBuffer, value );
			PopulateCahces();
		}

		public unsafe void Divide( AudioBuffer rhs)
		{
			Module1.aic( (TALVCSimpleAudioBuffer*)pPasBuffer, (TALVCSimpleAudioBuffer*)rhs.pPasBuffer );
			PopulateCahces();
		}

		public unsafe void Divide(Int32 value)
		{
			Module1.aht( (TALVCSimpleAudioBuffer*)pPasBuffer, value );
			PopulateCahces();
		}

		public unsafe uint GetChannels()
		{
			return FChannels;
		}

		public unsafe uint GetBitsPerSample()
		{
			return FBitsPerSample;
		}

		public unsafe uint GetDataStep()
		{
			return FDataStep;
		}

		public unsafe uint GetSampleBitWidth()
		{
			return FSampleBitWidth;
		}

		public unsafe uint GetSamplesPerSecond()
		{
			return FSamplesPerSecond;
		}

		public unsafe int GetChannelMask()
		{
			return FChannelMask;
		}

		/// <summary>
		/// Returns the pointer without calling Unique, so it is for reading; Write and Modify call
		/// Unique(false) and Unique(true) first.
		/// </summary>
		public unsafe Byte* Read()
		{
            return (Byte*)FDataPtr;
		}

        public unsafe Byte* Write()
		{
            Unique(false);
			return (Byte*)FDataPtr;
		}

		public unsafe Byte* Modify()
		{
            Unique(true);
			return (Byte*)FDataPtr;
		}

		public virtual unsafe Byte* ByteRead()
		{
			return (Byte*)FDataPtr;
		}

		public virtual unsafe Byte* ByteWrite()
		{
			Unique(false);
			return (Byte*)FDataPtr;
		}

		public virtual unsafe Byte* ByteModify()
		{
			Unique(true);
			return (Byte*)FDataPtr;
		}

		/// <summary>
		/// The offset is Index * FDataStep plus Channel times the byte width: 16-bit with FDataStep
		/// 4, Index 3 and Channel 1 reads bytes 14 and 15. Only Channel is range-checked, so Index
		/// must stay within the buffer, and widths other than 8, 16, 24 or 32 yield 0.
		/// </summary>
		public unsafe int GetItem(uint Channel, uint Index)
		{
			int sample;
			if( Channel >= FChannels )
				sample = 0;
			else
				if( FSampleBitWidth == 8 )
					sample = *(sbyte*)((Byte*)FDataPtr + ( Index * FDataStep ) + Channel );

				else if( FSampleBitWidth == 16 )
					sample = *(Int16*)((Byte*)FDataPtr + ( Index * FDataStep + Channel * 2) );
                            
				else if( FSampleBitWidth == 24 )
					sample = Module1.aih( (Byte*)FDataPtr + ( Index * FDataStep + Channel * 3 ) );
                            
				else if( FSampleBitWidth == 32 )
					sample = *(int*)((Byte*)FDataPtr + ( Index * FDataStep + Channel * 4 ));
                            
				else
					sample = 0;

            return sample;
		}

		public unsafe void SetItem( uint Channel, uint Index, Int32 AValue)
		{
			// Unique runs before the channel check, so even an out-of-range channel, which writes
			// nothing, can make the buffer unique.
			Unique( true );

			if( Channel >= FChannels )
			{
			}
			else
			{
				// Values are truncated to the width without clamping: 300 stored as 8-bit becomes
				// 44, and 40000 stored as 16-bit becomes -25536.
				if( FSampleBitWidth == 8 )
				{
					*(sbyte*)((Byte*)FDataPtr + ( Index * FDataStep ) + Channel ) = (sbyte) AValue;
				}
				if( FSampleBitWidth == 16 )
				{
					*(Int16*)((Byte*)FDataPtr + ( Index * FDataStep + Channel * 2 )) = (Int16)AValue;
				}
				if( FSampleBitWidth == 24 )
				{
					Module1.aii( AValue, (Byte*)FDataPtr + ( Index * FDataStep + Channel * 3 ) );
				}
				if( FSampleBitWidth == 32 )
				{
					*(Int32*)((Byte*)FDataPtr + ( Index * FDataStep + Channel * 4 )) = AValue;
				}
			}
		}

		public AudioBufferSample this [uint index]
		{
			get
			{
				return new AudioBufferSample( this, (int) index );
			}
		}

		public AudioBufferSample this [int index]
		{
			get
			{
				return new AudioBufferSample( this, index );
			}
		}

        public override unsafe void* GetPasBuffer()
        {
            return pPasBuffer;
        }

		/// <summary>
		/// The base caches are filled first, then the six format fields are read from the native
		/// buffer; the getters above return only these cached values.
		/// </summary>
		protected override unsafe void PopulateCahces()
		{
			base.PopulateCahces();
			FChannels = Module1.ahj((TALVCSimpleAudioBuffer*)pPasBuffer);
			FBitsPerSample = Module1.ahk((TALVCSimpleAudioBuffer*)pPasBuffer);
			FDataStep = Module1.ahn((TALVCSimpleAudioBuffer*)pPasBuffer);
			FSampleBitWidth = Module1.ahm((TALVCSimpleAudioBuffer*)pPasBuffer);
			FSamplesPerSecond = Module1.ahl((TALVCSimpleAudioBuffer*)pPasBuffer);
			FChannelMask = (Int32)Module1.aho((TALVCSimpleAudioBuffer*)pPasBuffer);
		}

		protected virtual unsafe void Assign( Byte* AData, int ASize)
		{
			Resize(ASize);
			Module1.memcpy( Write(), AData, (uint)ASize );
		}

		protected virtual unsafe void Assign( AudioBuffer other)
		{
			// Self-assignment is skipped, so the native copy never gets one buffer as both source
			// and target.
			if( (object)other != (object)this )
			{
                Module1.akg( (TSLVCSimpleGenericBuffer*)pPasBuffer, (TSLVCSimpleGenericBuffer*)other.pPasBuffer );
				PopulateCahces();
			}
		}

		protected virtual unsafe void Assign(Int32 value )
		{
			Module1.ahp( (TALVCSimpleAudioBuffer*)pPasBuffer, value );
			PopulateCahces();
		}

		public override uint GetSize()
		{
			return FSize;
		}

		public uint GetByteSize()
		{
			return FByteSize;
		}

		/// <summary>
		/// The finally block makes base.Dispose(true) run even if releasing the native buffer
		/// throws; on the finalizer path only the base is disposed.
		/// </summary>
		protected override void Dispose(Boolean disposing)
		{
			if( disposing )
			{
				try
				{
					FreeBuffer();
				} finally
				{
					base.Dispose(true);
				}
			} else
				base.Dispose(false);
        }
	}
}
