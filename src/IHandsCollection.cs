using System;

namespace GestorTaldeLio.Models
{
    /// <summary>
    /// A hand-history file, on disk or in the upload record.
    /// </summary>
    public interface IHandsCollection
    {
        string FileName();
        DateTime DateTime();
        string Path();
        long Length();
    }
}
