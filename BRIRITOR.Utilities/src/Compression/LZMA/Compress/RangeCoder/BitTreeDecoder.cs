/*
 * Decodes fixed-width symbols one bit at a time by walking a binary tree of bit models, with every
 * bit read through a shared range decoder. Init resets each model in use before a stream is
 * decoded.
 */
using System;
using System.Text;

namespace BRIRITOR.Utilities.Compression.LZMA.Compress.RangeCoder
{
	struct BitTreeDecoder
	{
		BitDecoder[] _Models;
		int _NumBitLevels;

		public BitTreeDecoder(int xNumBitLevels)
		{
			_NumBitLevels = xNumBitLevels;
			// Node indices run from 1 to 2^n-1, and index 0 is never read.
			_Models = new BitDecoder[1 << xNumBitLevels];
		}

		public void Init()
		{
			for (UInt32 i = 1; i < (1 << _NumBitLevels); i++)
				_Models[i].Init();
		}

		public uint Decode(RangeCoder.Decoder xRangeDecoder)
		{
			// Starting at root 1, each decoded bit picks a child. With three levels, bits 1,1,0
			// move m through 1,3,7,14, and 14-8 gives 6.
			UInt32 m = 1;
			for (int bitIndex = _NumBitLevels; bitIndex > 0; bitIndex--)
				m = (m << 1) + _Models[m].Decode(xRangeDecoder);
			return m - ((UInt32)1 << _NumBitLevels);
		}

		public UInt32 ReverseDecode(RangeCoder.Decoder xRangeDecoder)
		{
			UInt32 m = 1;
			UInt32 symbol = 0;
			for (var bitIndex = 0; bitIndex < _NumBitLevels; bitIndex++)
			{
				UInt32 bit = _Models[m].Decode(xRangeDecoder);
				m <<= 1;
				m += bit;
				// Bits fill the result from the low end, so bits 1,1,0 give 3.
				symbol |= (bit << bitIndex);
			}
			return symbol;
		}

		public static UInt32 ReverseDecode(BitDecoder[] xModels, UInt32 xStartIndex, RangeCoder.Decoder xRangeDecoder, int xNumBitLevels)
		{
			UInt32 m = 1;
			UInt32 symbol = 0;
			for (var bitIndex = 0; bitIndex < xNumBitLevels; bitIndex++)
			{
				// Uses the caller's array, with the tree's nodes sitting just after xStartIndex.
				UInt32 bit = xModels[xStartIndex + m].Decode(xRangeDecoder);
				m <<= 1;
				m += bit;
				symbol |= (bit << bitIndex);
			}
			return symbol;
		}
	}
}
