/*
 * Declares the small enums the program shares: copy or move status, image and object kinds, delete
 * or rename commands, and bit flags for file copy options.
 */
using System;
using System.Text.RegularExpressions;


namespace ValbeRa
{
    internal enum Statustyp
    {
        None,
        Copy,
        Move
    }

    public enum ImageArt
    {
        Folder = 0,
        Layout = 1,
        Group = 2,
        /// <summary>
        /// Alias of Folder: both are 0, so Units and Folder compare equal.
        /// </summary>
        Units = Folder
    }

    public enum ObjectArt
    {
        Layout = 0,
        Group = 1
    }

    public enum KommandoArt
    {
        Delete = 0,
        Rename = 1
    }

    [Flags]
    public enum CopyFileOption
    {
        None = 0x00000000,
        FailIfDestinationExists = 0x00000001,
        Restartable = 0x00000002,
        AllowDecryptedDestination = 0x00000008,
        /// <summary>
        /// All is the bitwise OR of the three flags above, 0x0000000B.
        /// </summary>
        All = FailIfDestinationExists | Restartable | AllowDecryptedDestination
    };
}
