/*
 * Carries the values of one BieuGiaHoaDon record as plain fields behind get/set properties, with
 * no logic of its own. It is filled either through the eight-argument constructor or by setting
 * properties one by one after the parameterless constructor.
 */
using System;
using System.Data.SqlTypes;

namespace StudentHostel.DataObjectLayer
{
    public class BieuGiaHoaDonDTO
    {
        private int _IdBGHD;
        private string _TenBG;
        private double _SoTen;
        private DateTime _TgBatDauThucHien;
        private DateTime _TgKetThucThucHien;
        private int _TenLoaiBieuGia;
        private string _DonVi;
        private bool _IsDelete;

        /// <summary>
        /// Every field keeps its default: 0 for IdBGHD, SoTen and TenLoaiBieuGia, null for the
        /// strings, DateTime.MinValue for both dates and false for IsDelete.
        /// </summary>
        public BieuGiaHoaDonDTO() { }

        public BieuGiaHoaDonDTO(int IdBGHD, string TenBG, double SoTen, DateTime TgBatDauThucHien, DateTime TgKetThucThucHien, int TenLoaiBieuGia, string DonVi, bool IsDelete)
		{
			_IdBGHD = IdBGHD;
			_TenBG = TenBG;
			_SoTen = SoTen;
			_TgBatDauThucHien = TgBatDauThucHien;
			_TgKetThucThucHien = TgKetThucThucHien;
			_TenLoaiBieuGia = TenLoaiBieuGia;
			_DonVi = DonVi;
			_IsDelete = IsDelete;
		}

        public int IdBGHD
        {
            get { return _IdBGHD; }
            set { _IdBGHD = value; }
        }
        public string TenBG
        {
            get { return _TenBG; }
            set { _TenBG = value; }
        }
        public double SoTen
        {
            get { return _SoTen; }
            set { _SoTen = value; }
        }
        public DateTime TgBatDauThucHien
        {
            get { return _TgBatDauThucHien; }
            set { _TgBatDauThucHien = value; }
        }
        /// <summary>
        /// No check links the two dates, so TgKetThucThucHien may be set earlier than
        /// TgBatDauThucHien and is stored anyway.
        /// </summary>
        public DateTime TgKetThucThucHien
        {
            get { return _TgKetThucThucHien; }
            set { _TgKetThucThucHien = value; }
        }
        public int TenLoaiBieuGia
        {
            get { return _TenLoaiBieuGia; }
            set { _TenLoaiBieuGia = value; }
        }
        public string DonVi
        {
            get { return _DonVi; }
            set { _DonVi = value; }
        }
        public bool IsDelete
        {
            get { return _IsDelete; }
            set { _IsDelete = value; }
        }
    }
}
