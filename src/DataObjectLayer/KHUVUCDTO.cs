/*
 * Holds one KhuVuc record: its id, name, a delete flag and three counts, plus IdCBQL kept as a
 * string. Every value sits behind a plain get/set property with no derived logic.
 */
using System.Data.SqlTypes;

namespace StudentHostel.DataObjectLayer
{
    public class KHUVUCDTO
    {
        private int _IdKhuVuc;
        private bool _IsDelete;
        private string _TenKhuVuc;
        private int _TongSoPhong;
        private int _SoSVNoiTru;
        private string _IdCBQL;
        private int _SoChoTrong;

        public KHUVUCDTO() { }

        /// <summary>
        /// IsDelete is the second parameter, right after IdKhuVuc, which differs from the order
        /// used in the other record classes.
        /// </summary>
        public KHUVUCDTO(int IdKhuVuc, bool IsDelete, string TenKhuVuc, int TongSoPhong, int SoSVNoiTru, string IdCBQL, int SoChoTrong)
        {
            _IdKhuVuc = IdKhuVuc;
            _IsDelete = IsDelete;
            _TenKhuVuc = TenKhuVuc;
            _TongSoPhong = TongSoPhong;
            _SoSVNoiTru = SoSVNoiTru;
            _IdCBQL = IdCBQL;
            _SoChoTrong = SoChoTrong;
        }

        public int IdKhuVuc
        {
            get { return _IdKhuVuc; }
            set { _IdKhuVuc = value; }
        }
        public bool IsDelete
        {
            get { return _IsDelete; }
            set { _IsDelete = value; }
        }
        public string TenKhuVuc
        {
            get { return _TenKhuVuc; }
            set { _TenKhuVuc = value; }
        }
        public int TongSoPhong
        {
            get { return _TongSoPhong; }
            set { _TongSoPhong = value; }
        }
        public int SoSVNoiTru
        {
            get { return _SoSVNoiTru; }
            set { _SoSVNoiTru = value; }
        }
        public string IdCBQL
        {
            get { return _IdCBQL; }
            set { _IdCBQL = value; }
        }
        /// <summary>
        /// SoChoTrong is stored on its own and is not derived from TongSoPhong or SoSVNoiTru.
        /// Changing either count leaves it as it was.
        /// </summary>
        public int SoChoTrong
        {
            get { return _SoChoTrong; }
            set { _SoChoTrong = value; }
        }
    }
}
