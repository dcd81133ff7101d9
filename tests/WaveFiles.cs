using System;
using System.IO;

static class WaveFiles
{
    /// <summary>
    /// Hands load a mono 8-bit PCM WAV file of the given whole seconds at 8000 Hz, deleted after.
    /// </summary>
    public static bool Load(Func<string, bool> load, int seconds)
    {
        string path = Path.GetTempFileName();
        int dataSize = 8000 * seconds;
        try
        {
            using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
            {
                writer.Write("RIFF".ToCharArray());
                // The RIFF size counts everything after this field: 4 for WAVE, 24 for the fmt
                // chunk, 8 for the data header, plus the data.
                writer.Write(36 + dataSize);
                writer.Write("WAVEfmt ".ToCharArray());
                writer.Write(16);
                writer.Write((short)1);
                writer.Write((short)1);
                writer.Write(8000);
                // Byte rate 8000, so 2 seconds give 16000 data bytes and 16000 / 8000 = 2 seconds
                // back.
                writer.Write(8000);
                writer.Write((short)1);
                writer.Write((short)8);
                writer.Write("data".ToCharArray());
                writer.Write(dataSize);
                writer.Write(new byte[dataSize]);
            }
            return load(path);
        }
        finally
        {
            File.Delete(path);
        }
    }
}
