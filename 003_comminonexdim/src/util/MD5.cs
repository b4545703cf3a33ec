/*
 * Holds the working state of one digest calculation for the enclosing MD5 stream: the constructor
 * allocates the arrays and sets the starting hash words, and cloning returns a new state object
 * built from this one.
 */
using System;
using System.Runtime.InteropServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace com.minonex.dim.util
{
	[ComVisible(false)]
	[JavaFlags(48)]
	public sealed partial class MD5 : java.io.OutputStream
	{
		[JavaFlags(32), ComVisible(false)]
		[Inner]
		[JavaInterfaces("1;java/lang/Cloneable;")]
		public partial class MD5State : System.ICloneable
		{
			public virtual object MemberwiseClone()
			{
				try
				{
					ObjectImpl.clone(this);
					MD5State md5State = (MD5State)base.MemberwiseClone();
					md5State.buffer = new sbyte[this.buffer.Length];
					md5State.count = new int[this.count.Length];
					md5State.state = new int[this.state.Length];
					java.lang.System.arraycopy(this.buffer, 0, md5State.buffer, 0, this.buffer.Length);
					java.lang.System.arraycopy(this.count, 0, md5State.count, 0, this.count.Length);
					java.lang.System.arraycopy(this.state, 0, md5State.state, 0, this.state.Length);
					return md5State;
				}
				catch (java.lang.CloneNotSupportedException)
				{
					// A CloneNotSupportedException is rethrown as InternalError, so callers of
					// this method never have to handle a clone failure.
					throw new java.lang.InternalError();
				}
			}

			object System.ICloneable.Clone()
			{
				return this.MemberwiseClone();
			}

			// the enclosing stream, one 64-byte input block, the bit count and the four hash words
			private MD5 _enclosing;
			private sbyte[] buffer;
			private int[] count;
			private int[] state;

			[JavaFlags(32769)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}

			public MD5State(MD5 _outer)
			  : base()
			{
				// Keeps the enclosing MD5 instance that owns this state.
				_enclosing = _outer;
				ObjectImpl.getClass(_outer);
				// One 64-byte input block, a two-int bit counter that starts at zero, and four
				// 32-bit hash words.
				this.buffer = new sbyte[64];
				this.count = new int[2];
				this.state = new int[4];
				this.state[0] = 1732584193;
				this.state[1] = -271733879;
				this.state[2] = -1732584194;
				this.state[3] = 271733878;
				this.count[0] = 0;
				this.count[1] = 0;
			}
		}
	}
}
