using System;
using System.IO;

namespace BRIRITOR.Utilities.Compression.LZMA.Compress.RangeCoder
{
	/// <summary>
	/// Range decoder: holds the current range and code word and refills them byte by byte from the
	/// stream whenever the range falls below 2^24.
	/// </summary>
	class Decoder
	{
		public const uint kTopValue = 1 << 24;
		public uint Range;
		public uint Code;
		public Stream Stream;

		/// <summary>Reads the five header bytes of the coded data (the first is always 0).</summary>
		public void Init(Stream xStream)
		{
			Stream = xStream;
			Code = 0;
			Range = 0xFFFFFFFF;
			for (int i = 0; i < 5; i++)
				Code = (Code << 8) | ReadByte();
		}

		public uint ReadByte()
		{
			int lByte = Stream.ReadByte();
			if (lByte < 0)
				throw new DataErrorException();
			return (uint)lByte;
		}
	}

	/// <summary>
	/// Adaptive probability of a 0 bit, in 1/2048 steps; each decoded bit moves it 1/32 of the
	/// way toward the observed value.
	/// </summary>
	struct BitDecoder
	{
		public const int kNumBitModelTotalBits = 11;
		public const uint kBitModelTotal = 1 << kNumBitModelTotalBits;
		const int kNumMoveBits = 5;

		uint Prob;

		public void Init() { Prob = kBitModelTotal >> 1; }

		public uint Decode(Decoder xRangeDecoder)
		{
			uint lBound = (xRangeDecoder.Range >> kNumBitModelTotalBits) * Prob;
			uint lBit;
			if (xRangeDecoder.Code < lBound)
			{
				xRangeDecoder.Range = lBound;
				Prob += (kBitModelTotal - Prob) >> kNumMoveBits;
				lBit = 0;
			}
			else
			{
				xRangeDecoder.Range -= lBound;
				xRangeDecoder.Code -= lBound;
				Prob -= Prob >> kNumMoveBits;
				lBit = 1;
			}
			if (xRangeDecoder.Range < Decoder.kTopValue)
			{
				xRangeDecoder.Code = (xRangeDecoder.Code << 8) | xRangeDecoder.ReadByte();
				xRangeDecoder.Range <<= 8;
			}
			return lBit;
		}
	}
}
