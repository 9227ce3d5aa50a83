using System;
using System.Runtime.InteropServices;
using BRIRITOR.WinApi.DllImports;
using BRIRITOR.WinApi.Structures;

namespace BRIRITOR.Utilities.FileHandler
{
  /// <summary>
  /// Wrapper over NetApi32 and Kernel32 calls used by the file handlers.
  /// </summary>
  static class WinApiHelper
  {

    #region PUBLIC METHODS

    /// <summary>
    /// Connects to a UNC share so the process can access it and perform operations using
    /// the context of the user credentials entered here.
    /// </summary>
    /// <param name="xShare">The UNC path of the share to connect to</param>
    /// <param name="xUsername">The username to connect as - can be null to use the current username</param>
    /// <param name="xPassword">The password to connect with - can be null if you want to use the current password</param>
    /// <param name="xDomain">The domain the username belongs to - can be null if you want to use the current domain
    /// or the username does not belong to a domain</param>
    /// <returns>True if the connection succeeded, False otherwise.</returns>
    public static bool ConnectToUncShare(string xShare, string xUsername, string xPassword, string xDomain)
    {
      bool result = false;

      IntPtr sharePointer = IntPtr.Zero;
      int numberOfEntriesRead;
      int totalNumberOfEntries;
      // MaxValue as preferred length (MAX_PREFERRED_LENGTH) lets NetUseEnum allocate a buffer for
      // all entries in one call.
      uint unlimitedBufferSize = Convert.ToUInt32(UInt32.MaxValue);
      IntPtr unsusedResumeHandle = IntPtr.Zero;
      // ui2_local null connects without a drive letter; asg_type 0 requests a disk share.
      WinApi_Use_Info_2 newShare = new WinApi_Use_Info_2();
      newShare.ui2_local = null;
      newShare.ui2_remote = xShare;
      newShare.ui2_password = xPassword;
      newShare.ui2_asg_type = 0;
      newShare.ui2_usecount = 1;
      newShare.ui2_username = xUsername;
      newShare.ui2_domainname = xDomain;

      // check for existing connection, and if not, add it
      NetApi32.NetUseEnum(null, 2, ref sharePointer, unlimitedBufferSize, out numberOfEntriesRead,
        out totalNumberOfEntries,
        unsusedResumeHandle);

      bool existDuplicate = false;

      // The enum result code is not checked; if it fails numberOfEntriesRead is not set
      // meaningfully, and the buffer is freed regardless.
      for (int i = 0; i < numberOfEntriesRead; i++)
      {
        // Entries are laid out one after another, so entry i is at the buffer start plus i times
        // the struct size.
        WinApi_Use_Info_2 entry = (WinApi_Use_Info_2)Marshal.PtrToStructure(
          new IntPtr(sharePointer.ToInt64() + (
            Marshal.SizeOf(typeof(WinApi_Use_Info_2)) * i)),
            typeof(WinApi_Use_Info_2));

        // is there already a connection to this share?
        if (entry.ui2_remote.StartsWith(xShare))
        {
          // yes we have - no need to do anything
          existDuplicate = true;
          break;
        }
      }

      // free the buffer
      NetApi32.NetApiBufferFree(sharePointer);

      if (!existDuplicate)
      {
        WinApi_Use_Info_1 newShare1 = new WinApi_Use_Info_1();
        newShare1.ui1_remote = xShare;

        int parameter_error;

        // no - add a new connection
        var ret = NetApi32.NetUseAdd(null, 2, ref newShare, out parameter_error);
        if (ret != 0)
        {
          // Try with level 1
          var ret1 = NetApi32.NetUseAdd(null, 1, ref newShare1, out parameter_error);
          if (ret1 != 0)
          {
            result = false;
          }
          else
          {
            result = true;
          }
        }
        else
        {
          result = true;
        }
      }
      else
      {
        result = true;
      }

      return result;
    }
    /// <summary>
    /// Moves a file.
    /// </summary>
    /// <param name="xFilename">Name of file to move</param>
    /// <returns>True if file is moved otherwise false</returns>
    public static bool MoveFile(string xFilename)
    {
      // MOVEFILE_REPLACE_EXISTING lets the rename overwrite an existing .bak file.
      return  Kernel32.MoveFileEx(xFilename, xFilename + ".bak", BRIRITOR.WinApi.Structures.WinApi_EMoveFileFlags.MOVEFILE_REPLACE_EXISTING);
    }

    #endregion PUBLIC METHODS
  }



}
