// Stand-in for the outside Ixvotix.SignalLab assembly: a buffer over the native stand-in's
// buffers (data shared copy-on-write, byte size, element size), and the complex sample type.
using Vcl.Native;

namespace Ixvotix.SignalLab
{
	public struct RealComplex
	{
		public double Re;
		public double Im;
	}

	public abstract unsafe class GenericBuffer : System.IDisposable
	{
		protected void* FDataPtr;
		protected uint FSize;
		protected uint FByteSize;

		/// <summary>The native buffer this object wraps.</summary>
		public abstract void* GetPasBuffer();

		/// <summary>The proxy the engine takes for this buffer: the native buffer itself.</summary>
		public void* GetProxy() { return GetPasBuffer(); }

		public virtual uint GetSize() { return FSize; }

		/// <summary>Gives this buffer data of its own when it shares it; keepData copies the content.</summary>
		public void Unique(bool keepData)
		{
			Access.SL_Unique(GetPasBuffer(), keepData ? 1 : 0);
			PopulateCahces();
		}

		/// <summary>Sets the size in bytes; the content up to the smaller size stays.</summary>
		public void Resize(int byteSize)
		{
			Access.SL_Resize(GetPasBuffer(), byteSize);
			PopulateCahces();
		}

		protected virtual void PopulateCahces()
		{
			void* buffer = GetPasBuffer();
			FDataPtr = Access.SL_BufferData(buffer);
			FByteSize = Access.SL_BufferByteSize(buffer);
			FSize = Access.SL_BufferSize(buffer);
		}

		protected virtual void Dispose(bool disposing)
		{
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}
}
