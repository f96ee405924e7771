-- The rows a new installation needs for its first login: the administrator account "admin", initial password
-- "admin123" (name and password stored encrypted by the MMB cipher), its person record, its organisation unit
-- and node, and its system administrator row. The key counters start past these rows.
INSERT INTO DW_JiGouFenLei (HangBiaoShi,JiLuLeiXing,KuangJiaBiaoShi,JieDianBiaoShi,BiaoShi,MingCheng,MingChengBiaoTi,CiXu,YiJiDanWeiBiaoShi,YiJiDanWeiJieDianBiaoShi,
  ErJiDanWeiBiaoShi,SanJiDanWeiBiaoShi,SiJiDanWeiBiaoShi,WuJiDanWeiBiaoShi,LiuJiDanWeiBiaoShi,ZuBiaoShi,ErJiDanWeiJieDianBiaoShi,SanJiDanWeiJieDianBiaoShi,
  SiJiDanWeiJieDianBiaoShi,WuJiDanWeiJieDianBiaoShi,LiuJiDanWeiJieDianBiaoShi,ZuJieDianBiaoShi,JieDianJiBie,XianShi,ZaiLiZhiZhuangTai,ZhuGangWeiBiaoZhi,MiJi)
VALUES (1,0,-1,1,1,'JALDADOR','',1,1,1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,1,1,1,0,0),
       (2,2,-1,2,2,'系统管理员','',1,1,1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,2,2,1,1,1,0);
INSERT INTO DW_RenYuanLieBiao (HangBiaoShi,BiaoShi,RenYuanMingCheng,ZaiLiZhiZhuangTai,RenYuanZhuangTai,SuoShuJiGouBiaoShi)
VALUES (2,2,'系统管理员',1,1,1);
INSERT INTO DW_MiMa (HangBiaoShi,BiaoShi,YongHuMingCheng,DengLuDaiMa,DengLuBieCheng,DengLuJianCheng,YongHuMiMa,KaiShiRiQi,JieShuRiQi,DengCuoCiShu,DengLuFangShi,ShengXiao)
VALUES (2,2,'15SRnoh1mGM6n9r/RgJaFQ==','15SRnoh1mGM6n9r/RgJaFQ==','JT9WfYIpzo5HC+5FfSfUFw==','JT9WfYIpzo5HC+5FfSfUFw==','lI0yh5pLDsHLkgVMQ0ikaA==','','',0,1,1);
INSERT INTO DW_GuanLiYuan (HangBiaoShi,BiaoShi,ZhuangTai) VALUES (2,2,1);
INSERT INTO G_BiaoLiuShuiHao (HangBiaoShi,BiaoMing,ZiDuanMing,LiuShuiHao)
VALUES (1,'DW_JiGouFenLei','HangBiaoShi',2),(5,'DW_RenYuanLieBiao','HangBiaoShi',2),(9,'DW_MiMa','HangBiaoShi',2),(13,'DW_GuanLiYuan','HangBiaoShi',2);
