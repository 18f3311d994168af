/*
 * Holds one HDSINHHOAT record: two readings, their difference, a GhiChu note and the linked IdHD.
 * The values sit behind plain get/set properties with no calculation.
 */
using System.Data.SqlTypes;

namespace StudentHostel.DataObjectLayer
{
    public class HDSINHHOATDTO
    {
        private int _IdHDSH;
        private double _ChiSoTruoc;
        private double _ChiSoSau;
        private double _HieuChiSo;
        private string _GhiChu;
        private int _IdHD;

        public HDSINHHOATDTO() { }

        public HDSINHHOATDTO(int IdHDSH, double ChiSoTruoc, double ChiSoSau, double HieuChiSo, string GhiChu, int IdHD)
        {
            _IdHDSH = IdHDSH;
            _ChiSoTruoc = ChiSoTruoc;
            _ChiSoSau = ChiSoSau;
            _HieuChiSo = HieuChiSo;
            _GhiChu = GhiChu;
            _IdHD = IdHD;
        }

        public int IdHDSH
        {
            get { return _IdHDSH; }
            set { _IdHDSH = value; }
        }
        public double ChiSoTruoc
        {
            get { return _ChiSoTruoc; }
            set { _ChiSoTruoc = value; }
        }
        public double ChiSoSau
        {
            get { return _ChiSoSau; }
            set { _ChiSoSau = value; }
        }
        public double HieuChiSo
        {
            get { return _HieuChiSo; }
            // HieuChiSo is stored as supplied and is never recomputed here. With ChiSoTruoc 120
            // and ChiSoSau 150, it holds whatever was last set, not 30 automatically.
            set { _HieuChiSo = value; }
        }
        public string GhiChu
        {
            get { return _GhiChu; }
            set { _GhiChu = value; }
        }
        public int IdHD
        {
            get { return _IdHD; }
            set { _IdHD = value; }
        }
    }
}
