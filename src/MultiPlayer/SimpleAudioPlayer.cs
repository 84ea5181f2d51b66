using System;
using System.IO;
using System.Media;
using System.Text;
using System.Windows.Forms;

namespace MultiPlayer
{
    /// <summary>
    /// Plays a part of a PCM WAV file: StartTime seconds in, PlayLenth milliseconds long
    /// (0: to the end), looping when IsCirclePlay.
    /// </summary>
    public class SimpleAudioPlayer : UserControl
    {
        SoundPlayer _player = new SoundPlayer();

        public string MediaFile { get; set; }

        public double StartTime { get; set; }

        public int PlayLenth { get; set; }

        public bool IsCirclePlay { get; set; }

        public string Type { get; set; }

        /// <summary>
        /// A relative path is taken from the program's folder.
        /// </summary>
        public void LoadMediaFile(string strFile)
        {
            MediaFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, strFile);
        }

        public void PlayAudio()
        {
            _player.Stop();
            _player.Stream = Cut(File.ReadAllBytes(MediaFile), StartTime, PlayLenth);
            if (IsCirclePlay)
            {
                _player.PlayLooping();
            }
            else
            {
                _player.Play();
            }
        }

        /// <summary>
        /// A new WAV file holding the part of the samples from dStart seconds, iLenth ms long.
        /// </summary>
        static MemoryStream Cut(byte[] wav, double dStart, int iLenth)
        {
            int iFmt = FindChunk(wav, "fmt ");
            int iData = FindChunk(wav, "data");
            int iByteRate = BitConverter.ToInt32(wav, iFmt + 8);
            int iAlign = BitConverter.ToInt16(wav, iFmt + 12);
            int iSize = Math.Min(BitConverter.ToInt32(wav, iData - 4), wav.Length - iData);
            int iFrom = Math.Min((int)(dStart * iByteRate) / iAlign * iAlign, iSize);
            int iCount = iSize - iFrom;
            if (iLenth > 0)
            {
                iCount = Math.Min((int)((long)iLenth * iByteRate / 1000) / iAlign * iAlign, iCount);
            }
            int iFmtSize = BitConverter.ToInt32(wav, iFmt - 4);
            MemoryStream ms = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(ms);
            bw.Write(Encoding.ASCII.GetBytes("RIFF"));
            bw.Write(4 + 8 + iFmtSize + 8 + iCount);
            bw.Write(Encoding.ASCII.GetBytes("WAVE"));
            bw.Write(wav, iFmt - 8, 8 + iFmtSize);
            bw.Write(Encoding.ASCII.GetBytes("data"));
            bw.Write(iCount);
            bw.Write(wav, iData + iFrom, iCount);
            ms.Position = 0;
            return ms;
        }

        /// <summary>
        /// Where the body of the named RIFF chunk begins.
        /// </summary>
        static int FindChunk(byte[] wav, string strID)
        {
            int i = 12;
            while (Encoding.ASCII.GetString(wav, i, 4) != strID)
            {
                i += 8 + ((BitConverter.ToInt32(wav, i + 4) + 1) & ~1);
            }
            return i + 8;
        }
    }
}
