/*
 * Holds one CanBo record's thirteen values as private fields exposed through plain get/set
 * properties. The object performs no validation and no data access. It is built either all at once
 * through the full constructor or step by step after the parameterless one, then handed to other
 * layers as a value carrier.
 */
using System;
using System.Data.SqlTypes;

namespace StudentHostel.DataObjectLayer
{
    public class CanBoDTO
    {
        private int _IdCBQL;
        private string _MaDaiDien;
        private DateTime _NgaySinh;
        private string _HoTenCBQL;
        private string _SDT;
        private string _Email;
        private int _IdChucVu;
        private string _TenDangNhap;
        private string _MatKhau;
        private int _IdPhanQuyen;
        private bool _IsDelete;
        private string _DiaChi;
        private string _Image;

        /// <summary>
        /// Fields start at their defaults: 0 for the three ints, DateTime.MinValue for NgaySinh,
        /// false for IsDelete and null for the eight strings.
        /// </summary>
        public CanBoDTO() { }

        /// <summary>
        /// Eight of the thirteen parameters are strings, several next to each other. Swapping two
        /// of them, such as SDT and Email, still compiles but stores each value under the other
        /// name. Arguments must follow the declared order.
        /// </summary>
        public CanBoDTO(int IdCBQL, string MaDaiDien, DateTime NgaySinh, string HoTenCBQL, string SDT, string Email, int IdChucVu, string TenDangNhap, string MatKhau, int IdPhanQuyen, bool IsDelete, string DiaChi, string Image)
        {
            _IdCBQL = IdCBQL;
            _MaDaiDien = MaDaiDien;
            _NgaySinh = NgaySinh;
            _HoTenCBQL = HoTenCBQL;
            _SDT = SDT;
            _Email = Email;
            _IdChucVu = IdChucVu;
            _TenDangNhap = TenDangNhap;
            _MatKhau = MatKhau;
            _IdPhanQuyen = IdPhanQuyen;
            _IsDelete = IsDelete;
            _DiaChi = DiaChi;
            _Image = Image;
        }

        public int IdCBQL
        {
            get { return _IdCBQL; }
            set { _IdCBQL = value; }
        }
        public string MaDaiDien
        {
            get { return _MaDaiDien; }
            set { _MaDaiDien = value; }
        }
        public DateTime NgaySinh
        {
            get { return _NgaySinh; }
            set { _NgaySinh = value; }
        }
        public string HoTenCBQL
        {
            get { return _HoTenCBQL; }
            set { _HoTenCBQL = value; }
        }
        public string SDT
        {
            get { return _SDT; }
            set { _SDT = value; }
        }
        public string Email
        {
            get { return _Email; }
            set { _Email = value; }
        }
        public int IdChucVu
        {
            get { return _IdChucVu; }
            set { _IdChucVu = value; }
        }
        public string TenDangNhap
        {
            get { return _TenDangNhap; }
            set { _TenDangNhap = value; }
        }
        public string MatKhau
        {
            // The value is stored and returned exactly as given, with no transformation in this
            // class.
            get { return _MatKhau; }
            set { _MatKhau = value; }
        }
        public int IdPhanQuyen
        {
            get { return _IdPhanQuyen; }
            set { _IdPhanQuyen = value; }
        }
        public bool IsDelete
        {
            // This is a plain flag. Setting it changes only this object, because the class itself
            // writes nothing anywhere.
            get { return _IsDelete; }
            set { _IsDelete = value; }
        }
        public string DiaChi
        {
            get { return _DiaChi; }
            set { _DiaChi = value; }
        }
        public string Image
        {
            get { return _Image; }
            set { _Image = value; }
        }
    }
}
