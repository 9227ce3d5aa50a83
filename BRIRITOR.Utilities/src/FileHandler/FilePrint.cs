using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace BRIRITOR.Utilities.FileHandler
{
  /// <summary>
  /// Class with methods for physical print output of files.
  /// </summary>
  public static class FilePrint
  {
    #region DLL IMPORTS

    [DllImport("winspool.drv", CharSet = CharSet.Auto, SetLastError = true)]
    /// <summary>
    /// Gets default printer
    /// </summary>
    /// <param name="xPszBuffer"></param>
    /// <param name="xSize"></param>
    /// <returns>True if ok</returns>
    public static extern bool GetDefaultPrinter(StringBuilder xPszBuffer, ref int xSize);

    [DllImport("winspool.Drv", EntryPoint = "ClosePrinter", SetLastError = true, ExactSpelling = true,
      CallingConvention = CallingConvention.StdCall)]
    /// <summary>
    /// Closes the printer
    /// </summary>
    /// <param name="xHPrinter">Handle to printer</param>
    /// <returns>True if ok</returns>
    private static extern bool ClosePrinter(IntPtr xHPrinter);

    [DllImport("winspool.Drv", EntryPoint = "EndDocPrinter", SetLastError = true, ExactSpelling = true,
      CallingConvention = CallingConvention.StdCall)]
    /// <summary>
    /// Ends the printer
    /// </summary>
    /// <param name="xHPrinter">Handle to printer</param>
    /// <returns>True if ok</returns>
    private static extern bool EndDocPrinter(IntPtr xHPrinter);

    [DllImport("winspool.Drv", EntryPoint = "EndPagePrinter", SetLastError = true, ExactSpelling = true,
      CallingConvention = CallingConvention.StdCall)]
    /// <summary>
    /// Ends the printer page
    /// </summary>
    /// <param name="xHPrinter">Handle to printer</param>
    /// <returns>True if ok</returns>
    private static extern bool EndPagePrinter(IntPtr xHPrinter);

    [DllImport("winspool.Drv", EntryPoint = "OpenPrinterA", SetLastError = true, CharSet = CharSet.Ansi, 
      ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
    /// <summary>
    /// Opens the printer
    /// </summary>
    /// <param name="xSzPrinter"></param>
    /// <param name="xHPrinter">Handle to printer</param>
    /// <param name="xPd"></param>
    /// <returns>True if ok</returns>
    private static extern bool OpenPrinter([MarshalAs(UnmanagedType.LPStr)] string xSzPrinter, out IntPtr xHPrinter,
      IntPtr xPd);

    [DllImport("winspool.Drv", EntryPoint = "StartDocPrinterA", SetLastError = true, CharSet = CharSet.Ansi,
      ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
    /// <summary>
    /// Starts the printer
    /// </summary>
    /// <param name="xHPrinter">Handle to printer</param>
    /// <param name="xLevel"></param>
    /// <param name="xDi"></param>
    /// <returns>True if ok</returns>
    private static extern bool StartDocPrinter(IntPtr xHPrinter, Int32 xLevel, [In, MarshalAs(UnmanagedType.LPStruct)] Docinfoa xDi);

    [DllImport("winspool.Drv", EntryPoint = "StartPagePrinter", SetLastError = true, ExactSpelling = true,
      CallingConvention = CallingConvention.StdCall)]
    /// <summary>
    /// Starts the printer page
    /// </summary>
    /// <param name="xHPrinter">Handle to printer</param>
    /// <returns>True if ok</returns>
    private static extern bool StartPagePrinter(IntPtr xHPrinter);

    [DllImport("winspool.Drv", EntryPoint = "WritePrinter", SetLastError = true, ExactSpelling = true,
      CallingConvention = CallingConvention.StdCall)]
    /// <summary>
    /// Prints the document
    /// </summary>
    /// <param name="xHPrinter">Handle to printer</param>
    /// <param name="xPBytes"></param>
    /// <param name="xDwCount"></param>
    /// <param name="xDwWritten"></param>
    /// <returns>True if ok</returns>
    private static extern bool WritePrinter(IntPtr xHPrinter, IntPtr xPBytes, Int32 xDwCount, out Int32 xDwWritten);

    #endregion DLL IMPORTS

    #region PUBLIC METHODS

    /// <summary>
    /// Prints a single file - uses zero margins and fits the size to the paper size of the printer.
    /// </summary>
    /// <param name="xFile">Path and name to file</param>
    /// <param name="xPrinter">Printer to use - if the string is empty or the printer does not exist,
    /// the default windows printer will be used instead.</param>
    /// <returns>True if file has been sent to printer, otherwise false</returns>
    public static bool PrintFile(string xFile, string xPrinter = "")
    {
      // The extension is compared in upper case, so ".pdf" and ".PDF" are both refused; every
      // other extension goes to PrintImage, which fails on files Image.FromFile cannot read.
      bool result = true;

      // A null xFile throws here; there is no try block in this method.
      string extension = Path.GetExtension(xFile.ToUpper());

      // if its pdf
      if (extension == ".PDF")
      {
        // Not supported
        result = false;
      }
      else
      // if its something else, handle it as an image and print that
      {
        // PrintPdf is not called from here; PDF files are only sent raw when a caller uses
        // PrintPdf directly.
        result = PrintImage(xFile, xPrinter);
      }
      return result;
    }


    /// <summary>
    /// Prints an image file - fits the size of the image to the margin bounds of the page.
    /// </summary>
    /// <param name="xFile">Path and name to file</param>
    /// <param name="xPrinter">Printer to use - if the string is empty or the printer does not exist,
    /// the default windows printer will be used instead.</param>
    /// <returns>True if file has been sent to printer, otherwise false</returns>
    public static bool PrintImage(string xFile, string xPrinter)
    {
      bool result = false;

      try
      {
        PrintDocument printDoc = new PrintDocument();

        // Only an empty string keeps the default printer; a null xPrinter is not equal to
        // String.Empty and is assigned as the printer name.
        if (xPrinter != String.Empty)
        {
          printDoc.DefaultPageSettings.PrinterSettings.PrinterName = xPrinter;
        }
        // Portrait is forced, so MarginBounds below are the portrait margin rectangle of the
        // default page settings.
        printDoc.DefaultPageSettings.Landscape = false;

        // Hook up event
        printDoc.PrintPage += new PrintPageEventHandler((xSender, xArgs) =>
        {
          // The image is loaded on every PrintPage call, which happens once because HasMorePages
          // is never set; the Image is disposed after drawing, which releases the file.
          Image printImage = Image.FromFile(xFile);
          System.Drawing.Rectangle marginBounds = xArgs.MarginBounds;

          // Work out the zoom 
          if ((double)printImage.Width / (double)printImage.Height >
            (double)marginBounds.Width / (double)marginBounds.Height)
          {
            // Wider than the margin box: the width stays and the height shrinks; the rectangle
            // keeps its top-left corner, so the image is not centred.
            marginBounds.Height = (int)((double)printImage.Height /
              (double)printImage.Width * marginBounds.Width);
          }
          else
          {
            // Taller or equal: the height stays and the width shrinks. An image of height zero
            // gives an infinite ratio and lands in the other branch.
            marginBounds.Width = (int)((double)printImage.Width /
              (double)printImage.Height * marginBounds.Height);
          }
          xArgs.Graphics.DrawImage(printImage, marginBounds);
          printImage.Dispose();
        });
        // Print returns when the job is spooled; true means it was queued, not that paper came
        // out. Any exception, including from the PrintPage handler, is caught below and gives
        // false.
        printDoc.Print();
        result = true;
      }
      catch
      {
        result = false;
      }

      return result;
    }

    /// <summary>
    /// Prints a pdf file
    /// </summary>
    /// <param name="xFile">Path and name to file</param>
    /// <param name="xPrinter">Printer to use - if the string is empty or the printer does not exist,
    /// the default windows printer will be used instead.</param>
    /// <returns>True if file has been sent to printer, otherwise false</returns>
    public static bool PrintPdf(String xFile, string xPrinter)
    {
      try
      {
        // The PrintDocument is only used to carry the printer name to SendBytesToPrinter; nothing
        // is drawn through it.
        PrintDocument printDoc = new PrintDocument();

        if (xPrinter == String.Empty)
        {
          // GetDefaultPrinter fills the buffer and sets size to the needed length in characters;
          // its return value is not checked, so a failure leaves an empty name and OpenPrinter
          // fails later.
          StringBuilder dp = new StringBuilder(256);
          int size = dp.Capacity;
          GetDefaultPrinter(dp, ref size);
          printDoc.PrinterSettings.PrinterName = dp.ToString().Trim();
        }
        else
        {
          printDoc.PrinterSettings.PrinterName = xPrinter;
        }

        // The file is opened for reading only and shared, so read-only files and files open in
        // other programs can be printed.
        FileStream fileStream = new FileStream(xFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
        BinaryReader binaryReader = new BinaryReader(fileStream);

        IntPtr pUnmanagedBytes = new IntPtr(0);

        // Convert.ToInt32 throws OverflowException for files of 2 GB or more, which the catch
        // turns into false.
        int WCount = Convert.ToInt32(fileStream.Length);

        // Read contents of the file into the array.
        byte[] bytes = binaryReader.ReadBytes(WCount);

        // Allocate some unmanaged memory for those bytes.
        pUnmanagedBytes = Marshal.AllocCoTaskMem(WCount);
        // Copy the managed byte array into the unmanaged array.
        Marshal.Copy(bytes, 0, pUnmanagedBytes, WCount);
        // Send the unmanaged bytes to the printer.
        bool success = SendBytesToPrinter(printDoc.PrinterSettings.PrinterName, pUnmanagedBytes, WCount);
        // Free the unmanaged memory that you allocated earlier.
        Marshal.FreeCoTaskMem(pUnmanagedBytes);
        fileStream.Close();

        return success;
      }
      catch (Exception)
      {
        return false;
      }
    }

    #endregion PUBLIC METHODS

    #region PRIVATE METHODS

    /// <summary>
    /// Prints the content of a byte array
    /// </summary>
    /// <param name="xPrinter">Printer to use - if the string is empty or the printer does not exist,
    /// the default windows printer will be used instead.</param>
    /// <param name="xBytes">bytes to print - usuaully contain the contents of a whole file</param>
    /// <param name="xWCount">Length of content in fabytesrm x, used to find the abort point in the byte array</param>
    /// <returns>True if ok</returns>
    private static bool SendBytesToPrinter(string xPrinter, IntPtr xBytes, int xWCount)
    {
      bool result = false;
      try
      {
        Int32 dwError = 0, dwWritten = 0;
        IntPtr hPrinter = new IntPtr(0);
        Docinfoa di = new Docinfoa();
        // The document name is what appears in the print queue; the RAW data type makes the
        // spooler pass the bytes through without rendering.
        di.docName = "PDF Document";
        di.dataType = "RAW";

        // OpenPrinterA is the ANSI entry point; Normalize changes the Unicode form, but characters
        // outside the ANSI code page can still fail to match a printer name.
        if (OpenPrinter(xPrinter.Normalize(), out hPrinter, IntPtr.Zero))
        {
          // Level 1 means Docinfoa must match the DOC_INFO_1 layout: document name, output file,
          // data type, in that order.
          if (StartDocPrinter(hPrinter, 1, di))
          {
            if (StartPagePrinter(hPrinter))
            {
              // result is true only if WritePrinter succeeded; dwWritten is not compared to
              // xWCount, so a partial write still counts as success.
              result = WritePrinter(hPrinter, xBytes, xWCount, out dwWritten);

              // End calls mirror the Start calls that succeeded, innermost first, so the handle is
              // always closed once it has been opened.
              EndPagePrinter(hPrinter);
            }
            EndDocPrinter(hPrinter);
          }
          ClosePrinter(hPrinter);
        }
        if (!result)
        {
          // GetLastWin32Error is only valid because every import sets SetLastError; the code is
          // read into dwError but nothing uses it.
          dwError = Marshal.GetLastWin32Error();
        }
      }
      catch
      {
        result = false;
      }

      return result;
    }

    #endregion PRIVATE METHODS

    #region DATA STRUCTURES
    /// <summary>
    /// Sequential ANSI layout with LPStr fields makes this class marshal as DOC_INFO_1A for
    /// StartDocPrinterA; a null outputFile is passed as a null pointer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    private class Docinfoa
    {
      [MarshalAs(UnmanagedType.LPStr)]
      public string docName;
      [MarshalAs(UnmanagedType.LPStr)]
      public string outputFile;
      [MarshalAs(UnmanagedType.LPStr)]
      public string dataType;
    }
    #endregion DATA STRUCTURES
  }
}
