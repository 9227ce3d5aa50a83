/*
 * Exception type whose every instance carries the fixed message "Data Error".
 */
using System;

namespace BRIRITOR.Utilities.Compression.LZMA
{
    class DataErrorException : ApplicationException
	{
        public DataErrorException() : base ("Data Error") { }
	}
}
