namespace Ixvotix.AudioLab
{
    using System;
    using Ixvotix.AudioLab.Native;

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
        /// The argument here is the channel; the frame number was fixed when the view was made.
        /// </summary>
        public int this[ uint index] 
        { 
            get 
            {
                int _r_ = FOwner.GetItem( index, (uint)FItemNo );
                return _r_;
            }

            set
            {
                FOwner.SetItem( index, (uint)FItemNo, value );
            }
        }

        public int this[ int index] 
        { 
            get 
            {
                int _r_ = FOwner.GetItem( (uint)index, (uint)FItemNo );
                return _r_;
            }

            set
            {
                FOwner.SetItem( (uint)index, (uint)FItemNo, value );
            }
        }

        public int GetChannels()
        {
            int _r_ = (int) FOwner.GetChannels();
            return _r_;
        }

        public int GetChannelMask()
        {
            int _r_ = FOwner.GetChannelMask();
            return _r_;
        }
    }

    /// <summary>
    /// Managed wrapper over a native audio buffer; format values are cached in fields and must be
    /// refreshed after any native call that can change them.
    /// </summary>
    public class AudioBuffer : MediaBuffer
	{
        protected uint FChannels;
        protected uint FBitsPerSample;
        protected uint FDataStep;
        protected uint FSampleBitWidth;
        protected uint FSamplesPerSecond;
        protected Int32 FChannelMask;

        protected unsafe TALExposedAudioBuffer* pPasBuffer;

		/// <summary>
		/// This constructor leaves the native pointer unset and fills no caches.
		/// </summary>
		public AudioBuffer( Boolean __unnamed000, Int32 Handle)
		{}

		public unsafe AudioBuffer( TALVCSimpleAudioBuffer* PascalBuffer )
		{
			// Stored before AddRef so that Dispose in the finally block releases the added reference
			// if the cache fill throws.
			pPasBuffer = (TALExposedAudioBuffer*) PascalBuffer;
			bool succeeded = false;
			try
			{
                Module1.AddRefBuffer( (TSLVCSimpleGenericBuffer*)pPasBuffer );
    			PopulateCahces();
	    		succeeded = true;
		    } finally
			{
    			// Only on failure; a constructed buffer keeps its reference until Dispose.
    			if( !Convert.ToBoolean(succeeded) )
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

		public unsafe bool IsEqual( AudioBuffer Other )
		{
			// Compares raw bytes only; format, channel count and time stamps are not checked, so
			// two buffers of different layout with equal bytes count as equal.
			bool _r_ = ( GetByteSize() == Other.GetByteSize() );
			if( _r_ )
			{
				int byteSize = (int)GetByteSize();
				Byte* thisData = Read();
				Byte* otherData = Other.Read();
				for( int i = 0; i < byteSize; i ++ )
				{
					if( thisData[ i ] != otherData[ i ] )
					{
						_r_ = false;
						break;
					}
				}
			}

			return _r_;
		}

        public unsafe void Copy( AudioBuffer Src)
		{
            uint copySize;

			// Copies the smaller of the two byte sizes, so a larger destination keeps its trailing
			// bytes.
			if( GetByteSize() < Src.GetByteSize() )
				copySize = GetByteSize();
else				copySize = Src.GetByteSize();

            Int32 _r_1;

			// Existing data is kept only when the source is shorter, because then part of the old
			// content survives the copy.
			if( Src.GetByteSize() < GetByteSize() )
				_r_1 = 1;
			else
				_r_1 = 0;
			
            Unique( Convert.ToBoolean(_r_1) );
			
            Module1.memcpy( FDataPtr, (void*)Src.Read(), (uint)(copySize) );
		}

        public unsafe void Zero()
		{
			// 8-bit samples go through the native fill instead of memset, so the silent value may
			// not be a zero byte.
			if( GetSampleBitWidth() == 8 )
				Assign(0);
			else
				Module1.memset( (void*)Write(), 0, GetByteSize() );
		}

		public unsafe void Add( AudioBuffer rhs)
		{
			Module1.ahz( (TALVCSimpleAudioBuffer*)pPasBuffer, (TALVCSimpleAudioBuffer*)rhs.pPasBuffer );
			// Every block operation re-reads the caches because the native call can replace the
			// data or its format.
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
			uint _r_ = FChannels;
			return _r_;
		}

		public unsafe uint GetBitsPerSample()
		{
			uint _r_ = FBitsPerSample;
			return _r_;
		}

		public unsafe uint GetDataStep()
		{
			uint _r_ = FDataStep;
			return _r_;
		}

		public unsafe uint GetSampleBitWidth()
		{
			uint _r_ = FSampleBitWidth;
			return _r_;
		}

		public unsafe uint GetSamplesPerSecond()
		{
			uint _r_ = FSamplesPerSecond;
			return _r_;
		}

		public unsafe int GetChannelMask()
		{
			Int32 _r_ = FChannelMask;
			return _r_;
		}

		public unsafe Byte* Read()
		{
            Byte* _r_ = (Byte*)FDataPtr;
			return _r_;
		}

        /// <summary>
        /// Write makes the data unique without keeping its content; Modify keeps it. Use Modify for
        /// read-modify-write.
        /// </summary>
        public unsafe Byte* Write()
		{
            Unique(false);
			Byte* _r_ = (Byte*)FDataPtr;
			return _r_;
		}

		public unsafe Byte* Modify()
		{
            Unique(true);
			Byte* _r_ = (Byte*)FDataPtr;
			return _r_;
		}

		public virtual unsafe Byte* ByteRead()
		{
			Byte* _r_ = (Byte*)FDataPtr;
			return _r_;
		}

		public virtual unsafe Byte* ByteWrite()
		{
			Unique(false);
			Byte* _r_ = (Byte*)FDataPtr;
			return _r_;
		}

		public virtual unsafe Byte* ByteModify()
		{
			Unique(true);
			Byte* _r_ = (Byte*)FDataPtr;
			return _r_;
		}

		/// <summary>
		/// Channel out of range or an unknown bit width gives 0 rather than an error; Index is not
		/// checked against the size.
		/// </summary>
		public unsafe int GetItem(uint Channel, uint Index)
		{
			int _r_;
			if( Channel >= FChannels )
				_r_ = 0;
			else
				if( FSampleBitWidth == 8 )
					_r_ = *(sbyte*)((Byte*)FDataPtr + ( Index * FDataStep ) + Channel );

				else if( FSampleBitWidth == 16 )
					_r_ = *(Int16*)((Byte*)FDataPtr + ( Index * FDataStep + Channel * 2) );
                            
				else if( FSampleBitWidth == 24 )
					_r_ = Module1.aih( (Byte*)FDataPtr + ( Index * FDataStep + Channel * 3 ) );
                            
				else if( FSampleBitWidth == 32 )
					_r_ = *(int*)((Byte*)FDataPtr + ( Index * FDataStep + Channel * 4 ));
                            
				else
					_r_ = 0;

            return _r_;
		}

		public unsafe void SetItem( uint Channel, uint Index, Int32 AValue)
		{
			// Unique(true) runs before the channel check, so even an ignored write may copy shared
			// data.
			Unique( true );

			if( Channel >= FChannels )
			{
			}
			else
			{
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

		/// <summary>
		/// Returns a new lightweight view each time; the index passed here becomes the sample index
		/// inside the view.
		/// </summary>
		public AudioBufferSample this [uint index]
		{
			get
			{
				AudioBufferSample _r_ = new AudioBufferSample( this, (int) index );
				return _r_;
			}
		}

		public AudioBufferSample this [int index]
		{
			get
			{
				AudioBufferSample _r_ = new AudioBufferSample( this, index );
				return _r_;
			}
		}

        public override unsafe void* GetPasBuffer()
        {
            void* _r_ = (void*)pPasBuffer;
            return _r_;
        }

		/// <summary>
		/// Base caches (data pointer and sizes) must be refreshed first because the audio fields
		/// follow them.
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
			// Resize comes before Write so the copy of ASize bytes fits the data.
			Resize(ASize);
			Module1.memcpy( (void*)Write(), (void*)AData, (uint)(ASize) );
		}

		protected virtual unsafe void Assign( AudioBuffer other)
		{
			// Self-assignment is skipped so the native buffer is not copied onto itself.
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
			uint _r_ = FSize;
			return _r_;
		}

		public uint GetByteSize()
		{
			uint _r_ = FByteSize;
			return _r_;
		}

		/// <summary>
		/// Managed disposal releases the native buffer before the base runs; finalizer disposal
		/// leaves it alone.
		/// </summary>
		protected override void Dispose(Boolean r)
		{
			if( r )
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
