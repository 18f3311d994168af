/*
 * Holds four int values for one HDNoiTru record, including the IdHD it refers to, behind plain
 * get/set properties.
 */
using System.Data.SqlTypes;

namespace StudentHostel.DataObjectLayer
{
    public class HDNoiTruDTO
    {
        private int _IdHDNoiTru;
        private int _IdHD;
        private int _SoLuongThucTe;
        private int _SoLuongToiDa;

        public HDNoiTruDTO() { }

        public HDNoiTruDTO(int IdHDNoiTru, int IdHD, int SoLuongThucTe, int SoLuongToiDa)
        {
            _IdHDNoiTru = IdHDNoiTru;
            _IdHD = IdHD;
            _SoLuongThucTe = SoLuongThucTe;
            _SoLuongToiDa = SoLuongToiDa;
        }

        public int IdHDNoiTru
        {
            get { return _IdHDNoiTru; }
            set { _IdHDNoiTru = value; }
        }
        public int IdHD
        {
            get { return _IdHD; }
            set { _IdHD = value; }
        }
        public int SoLuongThucTe
        {
            get { return _SoLuongThucTe; }
            // SoLuongThucTe is not checked against SoLuongToiDa. A count above the maximum, or a
            // negative one, is stored as given.
            set { _SoLuongThucTe = value; }
        }
        public int SoLuongToiDa
        {
            get { return _SoLuongToiDa; }
            set { _SoLuongToiDa = value; }
        }
    }
}
