/*
 * Pairs an IdKhoa with a TenKhoa through plain get/set properties. The parameterless constructor
 * leaves them at 0 and null.
 */
using System.Data.SqlTypes;

namespace StudentHostel.DataObjectLayer
{
    public class KhoaDTO
    {
        private int _IdKhoa;
        private string _TenKhoa;

        public KhoaDTO() { }

        public KhoaDTO(int IdKhoa, string TenKhoa)
        {
            _IdKhoa = IdKhoa;
            _TenKhoa = TenKhoa;
        }

        public int IdKhoa
        {
            get { return _IdKhoa; }
            set { _IdKhoa = value; }
        }
        public string TenKhoa
        {
            get { return _TenKhoa; }
            set { _TenKhoa = value; }
        }
    }
}
