/*
 * Declares the contracts that turn a display partition into a byte block for the board, paint a
 * preview of it, and report its JmEndFlag group.
 */
using System;
using VELREVEL.Common;
using System.Drawing;

namespace VELREVEL.LedPlayData
{
    public enum JmEndFlag
    {
        ImgTxt = 0, DateTime
    }

    public interface IGenerateProgramPlayData
    {
        byte[] GenerateData(int width, int height, int offset, ColorType clrType, int grayLevel, DataPolar dataPolar, RGBOrder order, int rThreshold, int gThreshold, int bThreshold, bool isDECard);
    }

    public interface ILedPartitionPlayData
    {
        byte[] GenerateData(ColorType clrType, int grayLevel, DataPolar dataPolar, RGBOrder order, int rThreshold, int gThreshold, int bThreshold, bool isDECard);

        /// <summary>
        /// Takes the bitmap by ref so an implementation can allocate it when the caller passes
        /// null; DialPlayDataV6 does so.
        /// </summary>
        void PaintOnBackGround(int width, int height, ref Bitmap backgroumd);

        void CalcDataSize(ColorType clrType, bool isDECard);

        int Number { get; set; }

        JmEndFlag GetJmEndFlag();
    }
}
