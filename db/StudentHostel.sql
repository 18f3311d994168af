-- Database of the student hostel site: tables, the stored procedures that the pages reach, and
-- the rows of the lists that no page edits. Batches are separated by GO.

CREATE TABLE [dbo].[Tinh] (
    [IdTinh] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TenTinh] NVARCHAR(100) NOT NULL
);
CREATE TABLE [dbo].[DanToc] (
    [IdDanToc] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TenDanToc] NVARCHAR(100) NOT NULL
);
CREATE TABLE [dbo].[TonGiao] (
    [IdTonGiao] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TenTonGiao] NVARCHAR(100) NOT NULL
);
CREATE TABLE [dbo].[Khoa] (
    [IdKhoa] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TenKhoa] NVARCHAR(200) NOT NULL
);
CREATE TABLE [dbo].[Lop] (
    [IdLop] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TenLop] NVARCHAR(100) NOT NULL,
    [IdKhoa] INT NOT NULL REFERENCES [dbo].[Khoa] ([IdKhoa])
);
CREATE TABLE [dbo].[TrangThai] (
    [IdTrangThai] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TenTrangThai] NVARCHAR(100) NOT NULL,
    [LoaiTrangThai] INT NOT NULL
);
CREATE TABLE [dbo].[CanBo] (
    [IdCBQL] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [MaDaiDien] NVARCHAR(20) NOT NULL,
    [NgaySinh] DATETIME NULL,
    [HoTenCBQL] NVARCHAR(100) NOT NULL,
    [SDT] NVARCHAR(20) NULL,
    [Email] NVARCHAR(100) NULL,
    [IdChucVu] INT NULL,
    [TenDangNhap] NVARCHAR(50) NULL,
    [MatKhau] NVARCHAR(50) NULL,
    [IdPhanQuyen] INT NULL,
    [IsDelete] BIT NOT NULL DEFAULT (0),
    [DiaChi] NVARCHAR(200) NULL,
    [Image] NVARCHAR(200) NULL
);
CREATE TABLE [dbo].[LoaiHoaDon] (
    [IdLoaiHoaDon] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TenLoaiHoaDon] NVARCHAR(100) NOT NULL
);
CREATE TABLE [dbo].[BieuGiaHoaDon] (
    [IdBGHD] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TenBG] NVARCHAR(100) NOT NULL,
    [SoTen] FLOAT NOT NULL,
    [TgBatDauThucHien] DATETIME NULL,
    [TgKetThucThucHien] DATETIME NULL,
    [IdLoaiHoaDon] INT NOT NULL REFERENCES [dbo].[LoaiHoaDon] ([IdLoaiHoaDon]),
    [DonVi] NVARCHAR(50) NULL,
    [IsDelete] BIT NOT NULL DEFAULT (0)
);
CREATE TABLE [dbo].[KHUVUC] (
    [IdKhuVuc] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TenKhuVuc] NVARCHAR(100) NOT NULL,
    [IdCBQL] INT NOT NULL REFERENCES [dbo].[CanBo] ([IdCBQL]),
    [IsDelete] BIT NOT NULL DEFAULT (0)
);
CREATE TABLE [dbo].[PHONG] (
    [IdPhong] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TenPhong] NVARCHAR(50) NOT NULL,
    [IdKhuVuc] INT NOT NULL REFERENCES [dbo].[KHUVUC] ([IdKhuVuc]),
    [SoLuongToiDa] INT NOT NULL,
    [IdBGHD] INT NOT NULL REFERENCES [dbo].[BieuGiaHoaDon] ([IdBGHD]),
    [LoaiPhong] INT NOT NULL,
    [IsDelete] BIT NOT NULL DEFAULT (0)
);
-- IdPhong is 0 or NULL while a student has no room, so it carries no foreign key.
CREATE TABLE [dbo].[SINHVIEN] (
    [IdSV] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [MaSV] NVARCHAR(20) NOT NULL,
    [NgaySinh] DATETIME NULL,
    [HoTen] NVARCHAR(100) NOT NULL,
    [CMND] NVARCHAR(20) NULL,
    [Email] NVARCHAR(100) NULL,
    [ThanNhan] NVARCHAR(100) NULL,
    [SDTGiaDinh] NVARCHAR(20) NULL,
    [SDT] NVARCHAR(20) NULL,
    [GioiTinh] BIT NOT NULL,
    [Tinh] NVARCHAR(100) NULL,
    [QueQuanChiTiet] NVARCHAR(500) NULL,
    [QuocTich] NVARCHAR(50) NULL,
    [DanToc] NVARCHAR(100) NULL,
    [TonGiao] NVARCHAR(100) NULL,
    [MatKhau] NVARCHAR(50) NULL,
    [IdTrangThai] INT NOT NULL REFERENCES [dbo].[TrangThai] ([IdTrangThai]),
    [IsDelete] BIT NOT NULL DEFAULT (0),
    [GhiChu] NVARCHAR(500) NULL,
    [IdLop] INT NOT NULL REFERENCES [dbo].[Lop] ([IdLop]),
    [IdPhong] INT NULL,
    [NgayXinVao] DATETIME NULL
);
-- One row per stay of a student in a room; NoiTru = 1 while the stay is open.
CREATE TABLE [dbo].[NhatKyNoiTru] (
    [MaNhatKy] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IdSV] INT NOT NULL REFERENCES [dbo].[SINHVIEN] ([IdSV]),
    [IdPhong] INT NOT NULL,
    [NgayVao] DATETIME NOT NULL,
    [LyDo] NVARCHAR(200) NULL,
    [NgayRa] DATETIME NULL,
    [NoiTru] BIT NOT NULL,
    [GhiChu] NVARCHAR(500) NULL
);
CREATE TABLE [dbo].[KYLUATSV] (
    [IdKyLuatSV] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IdSV] INT NOT NULL REFERENCES [dbo].[SINHVIEN] ([IdSV]),
    [IdKyLuat] INT NOT NULL,
    [NgayViPham] DATETIME NULL,
    [NoiDung] NVARCHAR(500) NULL,
    [IdXuLy] INT NULL,
    [NgayXuLy] DATETIME NULL,
    [IsDelete] BIT NOT NULL DEFAULT (0),
    [IdTrangThai] INT NULL,
    [IdCBQL] INT NULL
);
-- An unpaid bill gets no NgayThu from the page, so the column defaults to the time of the insert.
CREATE TABLE [dbo].[HoaDon] (
    [IdHD] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [MaHD] NVARCHAR(50) NOT NULL,
    [IdCBQL] INT NOT NULL REFERENCES [dbo].[CanBo] ([IdCBQL]),
    [IdPhong] INT NOT NULL REFERENCES [dbo].[PHONG] ([IdPhong]),
    [ThanhTien] FLOAT NOT NULL,
    [NgayLapBieu] DATETIME NOT NULL,
    [NgayThu] DATETIME NULL DEFAULT (getdate()),
    [TgKetThuc] DATETIME NOT NULL,
    [TgBatDau] DATETIME NOT NULL,
    [GhiChu] NVARCHAR(500) NULL,
    [IsDelete] BIT NOT NULL DEFAULT (0),
    [IdBGHD] INT NOT NULL REFERENCES [dbo].[BieuGiaHoaDon] ([IdBGHD]),
    [TrangThai] INT NOT NULL
);
CREATE TABLE [dbo].[HDNoiTru] (
    [IdHDNoiTru] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IdHD] INT NOT NULL REFERENCES [dbo].[HoaDon] ([IdHD]),
    [SoLuongThucTe] INT NOT NULL,
    [SoLuongToiDa] INT NOT NULL
);
CREATE TABLE [dbo].[HDSINHHOAT] (
    [IdHDSH] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ChiSoTruoc] FLOAT NOT NULL,
    [ChiSoSau] FLOAT NOT NULL,
    [HieuChiSo] FLOAT NOT NULL,
    [GhiChu] NVARCHAR(500) NULL,
    [IdHD] INT NOT NULL REFERENCES [dbo].[HoaDon] ([IdHD])
);
GO

INSERT INTO [dbo].[Tinh] ([TenTinh]) VALUES (N'Hà Nội'), (N'Hồ Chí Minh'), (N'Hải Phòng'), (N'Đà Nẵng'), (N'Cần Thơ'),
    (N'Nghệ An'), (N'Thanh Hóa'), (N'Nam Định'), (N'Thái Bình'), (N'Bắc Ninh');
INSERT INTO [dbo].[DanToc] ([TenDanToc]) VALUES (N'Kinh'), (N'Tày'), (N'Thái'), (N'Mường'), (N'Khmer'), (N'Hoa'), (N'Nùng'), (N'H''Mông');
INSERT INTO [dbo].[TonGiao] ([TenTonGiao]) VALUES (N'Không'), (N'Phật giáo'), (N'Công giáo'), (N'Tin Lành'), (N'Cao Đài'), (N'Hòa Hảo');
INSERT INTO [dbo].[Khoa] ([TenKhoa]) VALUES (N'Công nghệ thông tin'), (N'Kinh tế'), (N'Cơ khí'), (N'Điện - Điện tử');
INSERT INTO [dbo].[Lop] ([TenLop], [IdKhoa]) VALUES (N'CNTT1', 1), (N'CNTT2', 1), (N'KT1', 2), (N'KT2', 2), (N'CK1', 3), (N'DDT1', 4);
INSERT INTO [dbo].[TrangThai] ([TenTrangThai], [LoaiTrangThai]) VALUES (N'Đang nội trú', 1), (N'Chờ xét duyệt', 1),
    (N'Không được duyệt', 1), (N'Tạm vắng', 1), (N'Đình chỉ nội trú', 1), (N'Đã ra khỏi ký túc xá', 1);
INSERT INTO [dbo].[CanBo] ([MaDaiDien], [NgaySinh], [HoTenCBQL], [SDT], [Email], [IdChucVu], [TenDangNhap], [MatKhau], [IdPhanQuyen], [IsDelete], [DiaChi], [Image])
    VALUES (N'CB01', '1975-04-12', N'Nguyễn Văn An', N'0912000001', N'an.nv@hostel.example', 1, N'annv', N'21232f297a57a5a743894a0e4a801fc3', 1, 0, N'Hà Nội', N''),
           (N'CB02', '1980-09-02', N'Trần Thị Bình', N'0912000002', N'binh.tt@hostel.example', 2, N'binhtt', N'21232f297a57a5a743894a0e4a801fc3', 2, 0, N'Hà Nội', N''),
           (N'CB03', '1986-01-20', N'Lê Văn Cường', N'0912000003', N'cuong.lv@hostel.example', 2, N'cuonglv', N'21232f297a57a5a743894a0e4a801fc3', 2, 0, N'Hà Nội', N'');
INSERT INTO [dbo].[LoaiHoaDon] ([TenLoaiHoaDon]) VALUES (N'Tiền điện'), (N'Tiền nước'), (N'Tiền phòng nội trú');
INSERT INTO [dbo].[BieuGiaHoaDon] ([TenBG], [SoTen], [TgBatDauThucHien], [TgKetThucThucHien], [IdLoaiHoaDon], [DonVi], [IsDelete])
    VALUES (N'Điện sinh hoạt', 3000, '2024-01-01', '2030-12-31', 1, N'kWh', 0),
           (N'Nước sinh hoạt', 8000, '2024-01-01', '2030-12-31', 2, N'm3', 0),
           (N'Phòng 4 người', 150000, '2024-01-01', '2030-12-31', 3, N'người/tháng', 0),
           (N'Phòng 6 người', 120000, '2024-01-01', '2030-12-31', 3, N'người/tháng', 0),
           (N'Phòng 8 người', 100000, '2024-01-01', '2030-12-31', 3, N'người/tháng', 0);
GO

-- Lists
CREATE PROCEDURE [dbo].[Sproc_Tinh_SelectAll] AS
BEGIN
    SELECT [IdTinh], [TenTinh] FROM [dbo].[Tinh] ORDER BY [IdTinh];
END
GO
CREATE PROCEDURE [dbo].[Sproc_DanToc_SelectAll] AS
BEGIN
    SELECT [IdDanToc], [TenDanToc] FROM [dbo].[DanToc] ORDER BY [IdDanToc];
END
GO
CREATE PROCEDURE [dbo].[Sproc_TonGiao_SelectAll] AS
BEGIN
    SELECT [IdTonGiao], [TenTonGiao] FROM [dbo].[TonGiao] ORDER BY [IdTonGiao];
END
GO
CREATE PROCEDURE [dbo].[Sproc_Khoa_SelectAll] AS
BEGIN
    SELECT [IdKhoa], [TenKhoa] FROM [dbo].[Khoa] ORDER BY [IdKhoa];
END
GO
CREATE PROCEDURE [dbo].[Sproc_Lop_SelectAll] AS
BEGIN
    SELECT [IdLop], [TenLop], [IdKhoa] FROM [dbo].[Lop] ORDER BY [IdLop];
END
GO
CREATE PROCEDURE [dbo].[Sproc_Lop_SelectListByIdKhoa] @wIdKhoa INT AS
BEGIN
    SELECT [IdLop], [TenLop], [IdKhoa] FROM [dbo].[Lop] WHERE [IdKhoa] = @wIdKhoa ORDER BY [IdLop];
END
GO
CREATE PROCEDURE [dbo].[Sproc_Lop_SelectOnlyByIdLop] @wIdLop INT AS
BEGIN
    SELECT [IdLop], [TenLop], [IdKhoa] FROM [dbo].[Lop] WHERE [IdLop] = @wIdLop;
END
GO
CREATE PROCEDURE [dbo].[Sproc_TrangThai_SelectListByLoaiTrangThai] @LoaiTrangThai INT AS
BEGIN
    SELECT [IdTrangThai], [TenTrangThai], [LoaiTrangThai] FROM [dbo].[TrangThai] WHERE [LoaiTrangThai] = @LoaiTrangThai ORDER BY [IdTrangThai];
END
GO
CREATE PROCEDURE [dbo].[Sproc_CanBo_SelectAll] AS
BEGIN
    SELECT [IdCBQL], [MaDaiDien], [NgaySinh], [HoTenCBQL], [SDT], [Email], [IdChucVu], [TenDangNhap], [IdPhanQuyen], [IsDelete], [DiaChi], [Image]
    FROM [dbo].[CanBo] WHERE [IsDelete] = 0 ORDER BY [IdCBQL];
END
GO
CREATE PROCEDURE [dbo].[Sproc_LoaiHoaDon_SelectAll] AS
BEGIN
    SELECT [IdLoaiHoaDon], [TenLoaiHoaDon] FROM [dbo].[LoaiHoaDon] ORDER BY [IdLoaiHoaDon];
END
GO
CREATE PROCEDURE [dbo].[Sproc_BieuGiaHoaDon_SelectAll] AS
BEGIN
    SELECT [IdBGHD], [TenBG], [SoTen], [TgBatDauThucHien], [TgKetThucThucHien], [IdLoaiHoaDon], [DonVi], [IsDelete]
    FROM [dbo].[BieuGiaHoaDon] WHERE [IsDelete] = 0 ORDER BY [IdBGHD];
END
GO
CREATE PROCEDURE [dbo].[Sproc_BieuGiaHoaDon_SelectOnlyByIdBGHD] @wIdBGHD INT AS
BEGIN
    SELECT [IdBGHD], [TenBG], [SoTen], [TgBatDauThucHien], [TgKetThucThucHien], [IdLoaiHoaDon], [DonVi], [IsDelete]
    FROM [dbo].[BieuGiaHoaDon] WHERE [IdBGHD] = @wIdBGHD;
END
GO
CREATE PROCEDURE [dbo].[Sproc_BieuGiaHoaDon_SelectListByIdLoaiHoaDon] @wIdLoaiHoaDon INT AS
BEGIN
    SELECT [IdBGHD], [TenBG], [SoTen], [TgBatDauThucHien], [TgKetThucThucHien], [IdLoaiHoaDon], [DonVi], [IsDelete]
    FROM [dbo].[BieuGiaHoaDon] WHERE [IdLoaiHoaDon] = @wIdLoaiHoaDon AND [IsDelete] = 0 ORDER BY [IdBGHD];
END
GO

-- Areas: the room count and the capacity come from the rooms that are not deleted; KhuVucDAL
-- fills SoSVNoiTru and SoChoTrong.
CREATE VIEW [dbo].[View_KHUVUC_Info] AS
    SELECT k.[IdKhuVuc], k.[TenKhuVuc], k.[IdCBQL], cb.[HoTenCBQL], k.[IsDelete],
        (SELECT COUNT(*) FROM [dbo].[PHONG] p WHERE p.[IdKhuVuc] = k.[IdKhuVuc] AND p.[IsDelete] = 0) AS [TongSoPhong],
        (SELECT SUM(p.[SoLuongToiDa]) FROM [dbo].[PHONG] p WHERE p.[IdKhuVuc] = k.[IdKhuVuc] AND p.[IsDelete] = 0) AS [SoLuongToiDa],
        0 AS [SoSVNoiTru], 0 AS [SoChoTrong]
    FROM [dbo].[KHUVUC] k LEFT JOIN [dbo].[CanBo] cb ON cb.[IdCBQL] = k.[IdCBQL];
GO
CREATE PROCEDURE [dbo].[Sproc_KHUVUC_SelectAll] AS
BEGIN
    SELECT * FROM [dbo].[View_KHUVUC_Info] WHERE [IsDelete] = 0 ORDER BY [IdKhuVuc];
END
GO
CREATE PROCEDURE [dbo].[Sproc_KHUVUC_SelectOnlyByIdKhuVuc] @wIdKhuVuc INT AS
BEGIN
    SELECT * FROM [dbo].[View_KHUVUC_Info] WHERE [IdKhuVuc] = @wIdKhuVuc AND [IsDelete] = 0;
END
GO
CREATE PROCEDURE [dbo].[Sproc_KHUVUC_SelectOnlyByTenKhuVuc] @wTenKhuVuc NVARCHAR(100) AS
BEGIN
    SELECT * FROM [dbo].[View_KHUVUC_Info] WHERE [TenKhuVuc] = @wTenKhuVuc AND [IsDelete] = 0;
END
GO
CREATE PROCEDURE [dbo].[Sproc_KHUVUC_Insert] @IsDelete BIT, @TenKhuVuc NVARCHAR(100), @IdCBQL INT AS
BEGIN
    INSERT INTO [dbo].[KHUVUC] ([TenKhuVuc], [IdCBQL], [IsDelete]) VALUES (@TenKhuVuc, @IdCBQL, @IsDelete);
END
GO
CREATE PROCEDURE [dbo].[Sproc_KHUVUC_UpdateOnlyByIdKhuVuc] @IsDelete BIT, @TenKhuVuc NVARCHAR(100), @IdCBQL INT, @wIdKhuVuc INT AS
BEGIN
    UPDATE [dbo].[KHUVUC] SET [TenKhuVuc] = @TenKhuVuc, [IdCBQL] = @IdCBQL, [IsDelete] = @IsDelete WHERE [IdKhuVuc] = @wIdKhuVuc;
END
GO
CREATE PROCEDURE [dbo].[Sproc_KHUVUC_DeleteOnlyByIdKhuVuc] @wIdKhuVuc INT AS
BEGIN
    DELETE FROM [dbo].[KHUVUC] WHERE [IdKhuVuc] = @wIdKhuVuc;
END
GO

-- Rooms
CREATE PROCEDURE [dbo].[Sproc_PHONG_SelectAll] AS
BEGIN
    SELECT [IdPhong], [TenPhong], [IdKhuVuc], [SoLuongToiDa], [IdBGHD], [LoaiPhong], [IsDelete]
    FROM [dbo].[PHONG] WHERE [IsDelete] = 0 ORDER BY [IdPhong];
END
GO
CREATE PROCEDURE [dbo].[Sproc_PHONG_SelectListByIdKhuVuc] @wIdKhuVuc INT AS
BEGIN
    SELECT [IdPhong], [TenPhong], [IdKhuVuc], [SoLuongToiDa], [IdBGHD], [LoaiPhong], [IsDelete]
    FROM [dbo].[PHONG] WHERE [IdKhuVuc] = @wIdKhuVuc AND [IsDelete] = 0 ORDER BY [IdPhong];
END
GO
CREATE PROCEDURE [dbo].[Sproc_PHONG_SelectOnlyByIdPhong] @wIdPhong INT AS
BEGIN
    SELECT [IdPhong], [TenPhong], [IdKhuVuc], [SoLuongToiDa], [IdBGHD], [LoaiPhong], [IsDelete]
    FROM [dbo].[PHONG] WHERE [IdPhong] = @wIdPhong AND [IsDelete] = 0;
END
GO
CREATE PROCEDURE [dbo].[Sproc_PHONG_SelectOnlyByTenPhong] @wTenPhong NVARCHAR(50) AS
BEGIN
    SELECT [IdPhong], [TenPhong], [IdKhuVuc], [SoLuongToiDa], [IdBGHD], [LoaiPhong], [IsDelete]
    FROM [dbo].[PHONG] WHERE [TenPhong] = @wTenPhong AND [IsDelete] = 0;
END
GO
CREATE PROCEDURE [dbo].[Sproc_PHONG_Insert] @TenPhong NVARCHAR(50), @IdKhuVuc INT, @SoLuongToiDa INT, @IdBGHD INT, @LoaiPhong INT, @IsDelete BIT AS
BEGIN
    INSERT INTO [dbo].[PHONG] ([TenPhong], [IdKhuVuc], [SoLuongToiDa], [IdBGHD], [LoaiPhong], [IsDelete])
    VALUES (@TenPhong, @IdKhuVuc, @SoLuongToiDa, @IdBGHD, @LoaiPhong, @IsDelete);
END
GO
CREATE PROCEDURE [dbo].[Sproc_PHONG_UpdateOnlyByIdPhong] @TenPhong NVARCHAR(50), @IdKhuVuc INT, @SoLuongToiDa INT, @IdBGHD INT, @LoaiPhong INT, @IsDelete BIT, @wIdPhong INT AS
BEGIN
    UPDATE [dbo].[PHONG] SET [TenPhong] = @TenPhong, [IdKhuVuc] = @IdKhuVuc, [SoLuongToiDa] = @SoLuongToiDa, [IdBGHD] = @IdBGHD,
        [LoaiPhong] = @LoaiPhong, [IsDelete] = @IsDelete
    WHERE [IdPhong] = @wIdPhong;
END
GO
CREATE PROCEDURE [dbo].[Sproc_PHONG_DeleteOnlyByIdPhong] @wIdPhong INT AS
BEGIN
    DELETE FROM [dbo].[PHONG] WHERE [IdPhong] = @wIdPhong;
END
GO

-- Students: their class, faculty, state, room and area, the sex as text.
CREATE VIEW [dbo].[View_SINHVIEN_Info] AS
    SELECT s.[IdSV], s.[MaSV], s.[NgaySinh], s.[HoTen], s.[CMND], s.[Email], s.[ThanNhan], s.[SDTGiaDinh], s.[SDT],
        CASE s.[GioiTinh] WHEN 1 THEN N'Nam' ELSE N'Nữ' END AS [GioiTinh],
        s.[Tinh], s.[QueQuanChiTiet], s.[QuocTich], s.[DanToc], s.[TonGiao], s.[IsDelete], s.[GhiChu], s.[NgayXinVao],
        l.[IdLop], l.[TenLop], tt.[IdTrangThai], tt.[TenTrangThai], kh.[IdKhoa], kh.[TenKhoa], p.[IdPhong], p.[TenPhong], k.[IdKhuVuc], k.[TenKhuVuc]
    FROM [dbo].[SINHVIEN] s
        INNER JOIN [dbo].[TrangThai] tt ON tt.[IdTrangThai] = s.[IdTrangThai]
        INNER JOIN [dbo].[Lop] l ON l.[IdLop] = s.[IdLop]
        INNER JOIN [dbo].[Khoa] kh ON kh.[IdKhoa] = l.[IdKhoa]
        LEFT JOIN [dbo].[PHONG] p ON p.[IdPhong] = s.[IdPhong]
        LEFT JOIN [dbo].[KHUVUC] k ON k.[IdKhuVuc] = p.[IdKhuVuc];
GO
CREATE PROCEDURE [dbo].[Sproc_SINHVIEN_SelectInfo] AS
BEGIN
    SELECT * FROM [dbo].[View_SINHVIEN_Info] WHERE [IsDelete] = 0 ORDER BY [IdSV];
END
GO
CREATE PROCEDURE [dbo].[Sproc_SINHVIEN_SelectOnlyByMaSV] @wMaSV NVARCHAR(20) AS
BEGIN
    SELECT * FROM [dbo].[View_SINHVIEN_Info] WHERE [MaSV] = @wMaSV AND [IsDelete] = 0;
END
GO
CREATE PROCEDURE [dbo].[Sproc_SINHVIEN_SelectOnlyByMaSVs] @maSV NVARCHAR(20) AS
BEGIN
    SELECT * FROM [dbo].[SINHVIEN] WHERE [MaSV] = @maSV AND [IsDelete] = 0;
END
GO
CREATE PROCEDURE [dbo].[Sproc_SINHVIEN_SelectOnlyByIdSV] @wIdSV INT AS
BEGIN
    SELECT * FROM [dbo].[SINHVIEN] WHERE [IdSV] = @wIdSV AND [IsDelete] = 0;
END
GO
CREATE PROCEDURE [dbo].[Sproc_SINHVIEN_SelectListByIdPhong] @IdPhong INT AS
BEGIN
    SELECT s.[IdSV], s.[MaSV], s.[HoTen], s.[NgaySinh], CASE s.[GioiTinh] WHEN 1 THEN N'Nam' ELSE N'Nữ' END AS [GioiTinh],
        s.[SDT], s.[Email], s.[IdTrangThai], s.[IdPhong]
    FROM [dbo].[SINHVIEN] s WHERE s.[IdPhong] = @IdPhong AND s.[IsDelete] = 0 ORDER BY s.[IdSV];
END
GO
CREATE PROCEDURE [dbo].[Sproc_SINHVIEN_SelectByValidate] @CMND NVARCHAR(20), @Email NVARCHAR(100), @MaSV NVARCHAR(20), @SDT NVARCHAR(20) AS
BEGIN
    SELECT * FROM [dbo].[SINHVIEN]
    WHERE [IsDelete] = 0 AND ([MaSV] = @MaSV OR [CMND] = @CMND OR [Email] = @Email OR [SDT] = @SDT);
END
GO
CREATE PROCEDURE [dbo].[Sproc_SINHVIEN_InsertInput] @CMND NVARCHAR(20), @DanToc NVARCHAR(100), @Email NVARCHAR(100), @GhiChu NVARCHAR(500),
    @GioiTinh BIT, @HoTen NVARCHAR(100), @IdLop INT, @IdTrangThai INT, @IsDelete INT, @MaSV NVARCHAR(20), @MatKhau NVARCHAR(50),
    @NgaySinh DATETIME, @QueQuanChiTiet NVARCHAR(500), @QuocTich NVARCHAR(50), @SDT NVARCHAR(20), @SDTGiaDinh NVARCHAR(20),
    @ThanNhan NVARCHAR(100), @Tinh NVARCHAR(100), @TonGiao NVARCHAR(100) AS
BEGIN
    INSERT INTO [dbo].[SINHVIEN] ([MaSV], [NgaySinh], [HoTen], [CMND], [Email], [ThanNhan], [SDTGiaDinh], [SDT], [GioiTinh], [Tinh],
        [QueQuanChiTiet], [QuocTich], [DanToc], [TonGiao], [MatKhau], [IdTrangThai], [IsDelete], [GhiChu], [IdLop])
    VALUES (@MaSV, @NgaySinh, @HoTen, @CMND, @Email, @ThanNhan, @SDTGiaDinh, @SDT, @GioiTinh, @Tinh,
        @QueQuanChiTiet, @QuocTich, @DanToc, @TonGiao, @MatKhau, @IdTrangThai, @IsDelete, @GhiChu, @IdLop);
END
GO
CREATE PROCEDURE [dbo].[Sproc_SINHVIEN_Insert] @MaSV NVARCHAR(20), @NgaySinh DATETIME, @HoTen NVARCHAR(100), @CMND NVARCHAR(20),
    @Email NVARCHAR(100), @ThanNhan NVARCHAR(100), @SDTGiaDinh NVARCHAR(20), @SDT NVARCHAR(20), @GioiTinh BIT, @Tinh NVARCHAR(100),
    @QueQuanChiTiet NVARCHAR(500), @QuocTich NVARCHAR(50), @DanToc NVARCHAR(100), @TonGiao NVARCHAR(100), @MatKhau NVARCHAR(50),
    @IdTrangThai INT, @IsDelete BIT, @GhiChu NVARCHAR(500), @IdLop INT, @IdPhong INT AS
BEGIN
    INSERT INTO [dbo].[SINHVIEN] ([MaSV], [NgaySinh], [HoTen], [CMND], [Email], [ThanNhan], [SDTGiaDinh], [SDT], [GioiTinh], [Tinh],
        [QueQuanChiTiet], [QuocTich], [DanToc], [TonGiao], [MatKhau], [IdTrangThai], [IsDelete], [GhiChu], [IdLop], [IdPhong])
    VALUES (@MaSV, @NgaySinh, @HoTen, @CMND, @Email, @ThanNhan, @SDTGiaDinh, @SDT, @GioiTinh, @Tinh,
        @QueQuanChiTiet, @QuocTich, @DanToc, @TonGiao, @MatKhau, @IdTrangThai, @IsDelete, @GhiChu, @IdLop, @IdPhong);
END
GO
CREATE PROCEDURE [dbo].[Sproc_SINHVIEN_UpdateOnlyByIdSV] @MaSV NVARCHAR(20), @NgaySinh DATETIME, @HoTen NVARCHAR(100), @CMND NVARCHAR(20),
    @Email NVARCHAR(100), @ThanNhan NVARCHAR(100), @SDTGiaDinh NVARCHAR(20), @SDT NVARCHAR(20), @GioiTinh BIT, @Tinh NVARCHAR(100),
    @QueQuanChiTiet NVARCHAR(500), @QuocTich NVARCHAR(50), @DanToc NVARCHAR(100), @TonGiao NVARCHAR(100), @IdTrangThai INT,
    @IsDelete BIT, @GhiChu NVARCHAR(500), @IdLop INT, @IdPhong INT, @wIdSV INT AS
BEGIN
    UPDATE [dbo].[SINHVIEN] SET [MaSV] = @MaSV, [NgaySinh] = @NgaySinh, [HoTen] = @HoTen, [CMND] = @CMND, [Email] = @Email,
        [ThanNhan] = @ThanNhan, [SDTGiaDinh] = @SDTGiaDinh, [SDT] = @SDT, [GioiTinh] = @GioiTinh, [Tinh] = @Tinh,
        [QueQuanChiTiet] = @QueQuanChiTiet, [QuocTich] = @QuocTich, [DanToc] = @DanToc, [TonGiao] = @TonGiao,
        [IdTrangThai] = @IdTrangThai, [IsDelete] = @IsDelete, [GhiChu] = @GhiChu, [IdLop] = @IdLop, [IdPhong] = @IdPhong
    WHERE [IdSV] = @wIdSV;
END
GO
CREATE PROCEDURE [dbo].[Sproc_SINHVIEN_DeleteOnlyByIdSV] @wIdSV INT AS
BEGIN
    DELETE FROM [dbo].[SINHVIEN] WHERE [IdSV] = @wIdSV;
END
GO
CREATE PROCEDURE [dbo].[Sproc_KYLUATSV_SelectListByIdSV] @wIdSV INT AS
BEGIN
    SELECT * FROM [dbo].[KYLUATSV] WHERE [IdSV] = @wIdSV AND [IsDelete] = 0;
END
GO

-- Residence log
CREATE PROCEDURE [dbo].[Sproc_NhatKyNoiTru_SelectListByIdSV] @wIdSV INT AS
BEGIN
    SELECT * FROM [dbo].[NhatKyNoiTru] WHERE [IdSV] = @wIdSV ORDER BY [MaNhatKy] DESC;
END
GO
CREATE PROCEDURE [dbo].[Sproc_NhatKyNoiTru_SelectListByIdPhong] @wIdPhong INT AS
BEGIN
    SELECT * FROM [dbo].[NhatKyNoiTru] WHERE [IdPhong] = @wIdPhong ORDER BY [MaNhatKy] DESC;
END
GO
CREATE PROCEDURE [dbo].[Sproc_NhatKyNoiTru_SelectListByIdSVAndIdPhong] @wIdPhong INT, @wIdSV INT AS
BEGIN
    SELECT * FROM [dbo].[NhatKyNoiTru] WHERE [IdSV] = @wIdSV AND [IdPhong] = @wIdPhong ORDER BY [MaNhatKy] DESC;
END
GO
CREATE PROCEDURE [dbo].[Sproc_NhatKyNoiTru_Insert] @IdSV INT, @IdPhong INT, @NgayVao DATETIME, @LyDo NVARCHAR(200), @NoiTru BIT, @GhiChu NVARCHAR(500) AS
BEGIN
    INSERT INTO [dbo].[NhatKyNoiTru] ([IdSV], [IdPhong], [NgayVao], [LyDo], [NoiTru], [GhiChu]) VALUES (@IdSV, @IdPhong, @NgayVao, @LyDo, @NoiTru, @GhiChu);
END
GO
CREATE PROCEDURE [dbo].[Sproc_NhatKyNoiTru_UpdateOnlyByMaNhatKy] @IdSV INT, @IdPhong INT, @NgayVao DATETIME, @LyDo NVARCHAR(200),
    @NgayRa DATETIME, @NoiTru BIT, @GhiChu NVARCHAR(500), @wMaNhatKy INT AS
BEGIN
    UPDATE [dbo].[NhatKyNoiTru] SET [IdSV] = @IdSV, [IdPhong] = @IdPhong, [NgayVao] = @NgayVao, [LyDo] = @LyDo, [NgayRa] = @NgayRa,
        [NoiTru] = @NoiTru, [GhiChu] = @GhiChu
    WHERE [MaNhatKy] = @wMaNhatKy;
END
GO

-- Bills
CREATE PROCEDURE [dbo].[Sproc_HoaDon_SelectInfo] AS
BEGIN
    SELECT hd.[IdHD], hd.[MaHD], hd.[IdCBQL], hd.[IdPhong], hd.[ThanhTien], hd.[NgayLapBieu], hd.[NgayThu], hd.[TgKetThuc], hd.[TgBatDau],
        hd.[GhiChu], hd.[IdBGHD], hd.[TrangThai], bghd.[TenBG], bghd.[SoTen], bghd.[DonVi], lhd.[IdLoaiHoaDon], lhd.[TenLoaiHoaDon],
        cb.[MaDaiDien], cb.[HoTenCBQL], p.[TenPhong], p.[SoLuongToiDa], k.[IdKhuVuc], k.[TenKhuVuc]
    FROM [dbo].[HoaDon] hd
        INNER JOIN [dbo].[BieuGiaHoaDon] bghd ON bghd.[IdBGHD] = hd.[IdBGHD]
        INNER JOIN [dbo].[LoaiHoaDon] lhd ON lhd.[IdLoaiHoaDon] = bghd.[IdLoaiHoaDon]
        INNER JOIN [dbo].[CanBo] cb ON cb.[IdCBQL] = hd.[IdCBQL]
        INNER JOIN [dbo].[PHONG] p ON p.[IdPhong] = hd.[IdPhong]
        INNER JOIN [dbo].[KHUVUC] k ON k.[IdKhuVuc] = p.[IdKhuVuc]
    WHERE hd.[IsDelete] = 0 ORDER BY hd.[IdHD];
END
GO
CREATE PROCEDURE [dbo].[Sproc_HoaDon_UpdateOnlyByIdHD] @MaHD NVARCHAR(50), @IdCBQL INT, @IdPhong INT, @ThanhTien FLOAT, @NgayLapBieu DATETIME,
    @NgayThu DATETIME, @TgKetThuc DATETIME, @TgBatDau DATETIME, @GhiChu NVARCHAR(500), @IsDelete BIT, @IdBGHD INT, @wIdHD INT, @TrangThai INT AS
BEGIN
    UPDATE [dbo].[HoaDon] SET [MaHD] = @MaHD, [IdCBQL] = @IdCBQL, [IdPhong] = @IdPhong, [ThanhTien] = @ThanhTien, [NgayLapBieu] = @NgayLapBieu,
        [NgayThu] = @NgayThu, [TgKetThuc] = @TgKetThuc, [TgBatDau] = @TgBatDau, [GhiChu] = @GhiChu, [IsDelete] = @IsDelete,
        [IdBGHD] = @IdBGHD, [TrangThai] = @TrangThai
    WHERE [IdHD] = @wIdHD;
END
GO
CREATE PROCEDURE [dbo].[Sproc_HoaDon_DeleteOnlyByIdHD] @wIdHD INT AS
BEGIN
    DELETE FROM [dbo].[HoaDon] WHERE [IdHD] = @wIdHD;
END
GO
CREATE PROCEDURE [dbo].[Sproc_HDNoiTru_SelectListByIdHD] @wIdHD INT AS
BEGIN
    SELECT [IdHDNoiTru], [IdHD], [SoLuongThucTe], [SoLuongToiDa] FROM [dbo].[HDNoiTru] WHERE [IdHD] = @wIdHD;
END
GO
CREATE PROCEDURE [dbo].[Sproc_HDNoiTru_Insert] @IdHD INT, @SoLuongThucTe INT, @SoLuongToiDa INT AS
BEGIN
    INSERT INTO [dbo].[HDNoiTru] ([IdHD], [SoLuongThucTe], [SoLuongToiDa]) VALUES (@IdHD, @SoLuongThucTe, @SoLuongToiDa);
END
GO
CREATE PROCEDURE [dbo].[Sproc_HDNoiTru_UpdateOnlyByIdHDNoiTru] @IdHD INT, @SoLuongThucTe INT, @SoLuongToiDa INT, @wIdHDNoiTru INT AS
BEGIN
    UPDATE [dbo].[HDNoiTru] SET [IdHD] = @IdHD, [SoLuongThucTe] = @SoLuongThucTe, [SoLuongToiDa] = @SoLuongToiDa WHERE [IdHDNoiTru] = @wIdHDNoiTru;
END
GO
CREATE PROCEDURE [dbo].[Sproc_HDSINHHOAT_SelectListByIdHD] @wIdHD INT AS
BEGIN
    SELECT [IdHDSH], [ChiSoTruoc], [ChiSoSau], [HieuChiSo], [GhiChu], [IdHD] FROM [dbo].[HDSINHHOAT] WHERE [IdHD] = @wIdHD;
END
GO
CREATE PROCEDURE [dbo].[Sproc_HDSINHHOAT_Insert] @ChiSoTruoc FLOAT, @ChiSoSau FLOAT, @HieuChiSo FLOAT, @IdHD INT AS
BEGIN
    INSERT INTO [dbo].[HDSINHHOAT] ([ChiSoTruoc], [ChiSoSau], [HieuChiSo], [IdHD]) VALUES (@ChiSoTruoc, @ChiSoSau, @HieuChiSo, @IdHD);
END
GO
CREATE PROCEDURE [dbo].[Sproc_HDSINHHOAT_UpdateOnlyByIdHDSH] @ChiSoTruoc FLOAT, @ChiSoSau FLOAT, @HieuChiSo FLOAT, @IdHD INT, @wIdHDSH INT AS
BEGIN
    UPDATE [dbo].[HDSINHHOAT] SET [ChiSoTruoc] = @ChiSoTruoc, [ChiSoSau] = @ChiSoSau, [HieuChiSo] = @HieuChiSo, [IdHD] = @IdHD WHERE [IdHDSH] = @wIdHDSH;
END
GO
