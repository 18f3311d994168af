/*
 * Pairs an IdDanToc with a TenDanToc stored as a byte array, behind plain get/set properties.
 */
using System.Data.SqlTypes;

namespace StudentHostel.DataObjectLayer
{
    public class DanTocDTO
    {
        private int _IdDanToc;
        private byte[] _TenDanToc;

        public DanTocDTO() { }

        public DanTocDTO(int IdDanToc, byte[] TenDanToc)
        {
            _IdDanToc = IdDanToc;
            _TenDanToc = TenDanToc;
        }

        public int IdDanToc
        {
            get { return _IdDanToc; }
            set { _IdDanToc = value; }
        }
        public byte[] TenDanToc
        {
            // The getter returns the stored array itself, so element changes made by a caller show
            // up here.
            get { return _TenDanToc; }
            set { _TenDanToc = value; }
        }
    }
}
