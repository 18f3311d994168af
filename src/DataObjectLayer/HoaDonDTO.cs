/*
 * Carries the twelve values of one HoaDon record between layers as private fields with plain
 * get/set properties. It links to other records by holding IdCBQL, IdPhong and IdBGHD as ints. It
 * can be built all at once or filled property by property, and it runs no checks or calculations.
 */
using System;
using System.Data.SqlTypes;

namespace StudentHostel.DataObjectLayer
{
    public class HoaDonDTO
    {
        private int _IdHD;
        private string _MaHD;
        private int _IdCBQL;
        private int _IdPhong;
        /// <summary>
        /// ThanhTien is a double, so amounts are held in binary floating point. Nothing here
        /// derives it from other fields.
        /// </summary>
        private double _ThanhTien;
        private DateTime _NgayLapBieu;
        private DateTime _NgayThu;
        private DateTime _TgKetThuc;
        private DateTime _TgBatDau;
        private string _GhiChu;
        private bool _IsDelete;
        private int _IdBGHD;

        /// <summary>
        /// Fields start at defaults: 0 for numbers, null for MaHD and GhiChu, DateTime.MinValue for
        /// all four dates and false for IsDelete.
        /// </summary>
        public HoaDonDTO() { }

        /// <summary>
        /// TgKetThuc comes before TgBatDau in this parameter list, so positional calls must pass
        /// the end time first. Because four DateTime parameters sit in a row, any order compiles
        /// without error.
        /// </summary>
        public HoaDonDTO(int IdHD, string MaHD, int IdCBQL, int IdPhong, double ThanhTien, DateTime NgayLapBieu, DateTime NgayThu, DateTime TgKetThuc, DateTime TgBatDau, string GhiChu, bool IsDelete, int IdBGHD)
        {
            _IdHD = IdHD;
            _MaHD = MaHD;
            _IdCBQL = IdCBQL;
            _IdPhong = IdPhong;
            _ThanhTien = ThanhTien;
            _NgayLapBieu = NgayLapBieu;
            _NgayThu = NgayThu;
            _TgKetThuc = TgKetThuc;
            _TgBatDau = TgBatDau;
            _GhiChu = GhiChu;
            _IsDelete = IsDelete;
            _IdBGHD = IdBGHD;
        }

        public int IdHD
        {
            get { return _IdHD; }
            set { _IdHD = value; }
        }
        public string MaHD
        {
            get { return _MaHD; }
            set { _MaHD = value; }
        }
        public int IdCBQL
        {
            get { return _IdCBQL; }
            set { _IdCBQL = value; }
        }
        public int IdPhong
        {
            get { return _IdPhong; }
            set { _IdPhong = value; }
        }
        public double ThanhTien
        {
            get { return _ThanhTien; }
            set { _ThanhTien = value; }
        }
        public DateTime NgayLapBieu
        {
            get { return _NgayLapBieu; }
            set { _NgayLapBieu = value; }
        }
        public DateTime NgayThu
        {
            get { return _NgayThu; }
            set { _NgayThu = value; }
        }
        public DateTime TgKetThuc
        {
            get { return _TgKetThuc; }
            set { _TgKetThuc = value; }
        }
        public DateTime TgBatDau
        {
            get { return _TgBatDau; }
            set { _TgBatDau = value; }
        }
        public string GhiChu
        {
            get { return _GhiChu; }
            set { _GhiChu = value; }
        }
        public bool IsDelete
        {
            get { return _IsDelete; }
            set { _IsDelete = value; }
        }
        public int IdBGHD
        {
            get { return _IdBGHD; }
            set { _IdBGHD = value; }
        }
    }
}
