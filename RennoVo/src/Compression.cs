using System;
using System.Linq;
using System.Text;
using System.IO;
using System.IO.Compression;
using System.Diagnostics.CodeAnalysis;

namespace RennoVo
{
    /// <summary>
    /// This class provides basic compression and decompression logic
    /// based on GZIP compressed streams.
    /// </summary>
    public static class Compression
    {
        /// <summary>
        /// Compresses the specified string into the compressed data output
        /// buffer. The return value specifies the actual size of compressed
        /// data stored within the data buffer. The data can be decompressed
        /// by using <see cref="Compression.GZIPDecompress"/>.
        /// </summary>
        /// <param name="_data">
        /// String that should be compressed.
        /// </param>
        /// <param name="_compressedDataOut">
        /// Variable that receives the compressed data.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// As this function will not perform any validation on input parameter,
        /// a <see cref="System.ArgumentNullException"/> may be thrown. Although
        /// this function doesn't try to fake or chatch such exceptions so they
        /// may be thrown into outer method blocks.
        /// </exception>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int GZIPCompress(String _data, out Byte[] _compressedDataOut)
        {
            // Retrieve input data bytes from input string.
            Byte[] inputBytes = Encoding.UTF8.GetBytes(_data);

            // Allocate a new memory stream that will keep track of the raw compressed data.
            MemoryStream compressedDataOutputStream = new MemoryStream();

            // Create GZIP packer that writes into the output stream.
            using (GZipStream gZipStream = new GZipStream(compressedDataOutputStream, CompressionMode.Compress, true))
            {
                // Perform actual compression.
                gZipStream.Write(inputBytes, 0, (Int32)inputBytes.Length);
                // Flush alone does not finish the GZIP stream. Its footer is written only when the
                // using block disposes the packer. That is why the output is copied after the
                // block, and why leaveOpen is true: without it, disposing the packer would also
                // close the memory stream before its bytes could be read.
                gZipStream.Flush();
            }

            // Allocate properly sized buffer and move output back.
            _compressedDataOut = new Byte[compressedDataOutputStream.Length];
            // GetBuffer returns the stream's internal array, which is usually longer than the data
            // written to it. Only Length bytes are copied. For example, 30 compressed bytes in a
            // 256-byte buffer give a 30-byte result. An empty input string still yields a
            // non-empty result, because the GZIP header and footer are always present.
            Array.Copy(compressedDataOutputStream.GetBuffer(), _compressedDataOut, compressedDataOutputStream.Length);

            // Forcefully dispose of the compressed data output stream as we don't need it anymore.
            compressedDataOutputStream.Dispose();

            // Return the actual size of compressed data.
            return (Int32)_compressedDataOut.Length;
        }

        /// <summary>
        /// Decompresses an specified character buffer. The uncompressed length
        /// of the character data needs to be specified by the caller. If the 
        /// specified length doesn't match the actual uncompressed length of the
        /// buffer, this function fails.
        /// </summary>
        /// <param name="_compressedData">
        /// Compressed data buffer that should be decompressed. This 
        /// has to be a GZIP compressed character buffer.
        /// </param>
        /// <param name="_uncompressedLength">
        /// The length of the compressed data as a result of decompression (Uncompressed data).
        /// </param>
        /// <returns>
        /// The uncompressed string buffer.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// As this function will not perform any validation on input parameter,
        /// a <see cref="System.ArgumentNullException"/> may be thrown. Although
        /// this function doesn't try to fake or chatch such exceptions so they
        /// may be thrown into outer method blocks.
        /// </exception>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static String GZIPDecompress(Byte[] _compressedData, Int32 _uncompressedLength)
        {
            // We need to first wrap the compressed data in a memory stream so
            // the decompression logic will be able to access that data.
            MemoryStream compressedDataStream = new MemoryStream(_compressedData);

            // Allocate another memory stream (no buffer specified) that will
            // receive the decompressed data.
            MemoryStream decompressedDataStream = new MemoryStream();

            // Initialize decompressor.
            using (GZipStream gZip = new GZipStream(compressedDataStream, CompressionMode.Decompress))
            {
                // Variable that holds the number of uncompressed bytes we read last.
                Int32 readBytes = 0;
                // This buffer receives every uncompressed byte.
                Byte[] uncompressedReadBuffer = new Byte[1024];
                // Keep track of actual read data and append it to data stream.
                while ((readBytes = gZip.Read(uncompressedReadBuffer, 0, 1024)) > 0)
                {
                    // Append actual data to byte stream.
                    decompressedDataStream.Write(uncompressedReadBuffer, 0, readBytes);
                }
            }

            // Convert data to strings and compare the uncompressed string length.
            String uncompressedString = Encoding.UTF8.GetString(decompressedDataStream.ToArray());

            // Dispose data streams
            decompressedDataStream.Dispose();
            // The check below compares UTF-16 character counts, not the decoded byte count, so
            // callers must pass the length of the original string. For example, "é" decodes from 2
            // UTF-8 bytes but has length 1, and a character outside the Basic Multilingual Plane
            // counts as 2. The whole input is decompressed before the check runs, so a wrong
            // length is detected only after the full work is done. An empty result passes only
            // when 0 is expected. Corrupt input makes GZipStream throw during reading, before this
            // point is reached.
            compressedDataStream.Dispose();

            /*
             * This code will test whether the the specified length is identical to
             * the length of length of the uncompressed string. If these lengths
             * don't match an exception gets thrown and this function will stop.
             */
            if (uncompressedString.Length != _uncompressedLength)
            {
                // Throw up.
                throw new Exception("Uncompressed result does not match with expected length. Aborting.");
            }

            // Return uncompressed value.
            return uncompressedString;
        }
    }
}
