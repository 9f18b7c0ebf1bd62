-- Stand-in for the companion web application's registrations (groups, users with their accounts, customers, a project).
-- スタンドイン: 連携する Web アプリケーションでの登録 (グループ・ユーザ・顧客・プロジェクト) の代わり。
-- 本来は Web アプリケーションが登録するデータを、試用のために SQL で直接登録する。
-- 数字が出るように、サンプルプロジェクトに機能と FP の行も入れておく。

INSERT INTO MGRP (CGRPID, CPARID, CGRPNAME, NSORT) VALUES
('G01', NULL, '本社', 1),
('G02', 'G01', '開発一部', 2),
('G03', 'G01', '開発二部', 3);

INSERT INTO MUSER (CUSERID, NSORT, CUSERNAME, CUSERCODE, NUSERLVL, CGRPID, NJOBTYPE, NHOURCOST, NFIXCOST, CUSERINFO) VALUES
('sato', 2, '佐藤', 'E002', 1, 'G02', 2, 5000, 0, NULL),
('suzuki', 3, '鈴木', 'E003', 1, 'G03', 3, 4000, 0, NULL);
CREATE OR REPLACE USER 'sato'@'127.0.0.1' IDENTIFIED BY 'sato';
CREATE OR REPLACE USER 'sato'@'localhost' IDENTIFIED BY 'sato';
CREATE OR REPLACE USER 'suzuki'@'127.0.0.1' IDENTIFIED BY 'suzuki';
CREATE OR REPLACE USER 'suzuki'@'localhost' IDENTIFIED BY 'suzuki';
GRANT SELECT, INSERT, UPDATE, DELETE, EXECUTE ON estdb.* TO 'sato'@'127.0.0.1', 'sato'@'localhost', 'suzuki'@'127.0.0.1', 'suzuki'@'localhost';

INSERT INTO MCUSTOMER (CCUSTID, CCUSTNAME, NSORT) VALUES
('C001', '株式会社サンプル商事', 1),
('C002', 'サンプル工業株式会社', 2);

INSERT INTO TPROJECT (CPROJID, CPROJNAME, CGRPID, CCUSTID, CECUSTID, NPRIKIND, NPRIBASIS, NDATAFP, NPROCID,
	CINDCOST, CINDEST, NPRIFLG, NCOSTFLG, NBASE, NDISCOUNT, NINDCOST, NPRICE, NCOST, COUTLINE, CSPECIAL, CEND) VALUES
('P0001', 'サンプルプロジェクト', 'G02', 'C001', 'C002', 1, 1, 0, 1,
	'0', '0', 3, 1, 100000, 0, 0, 0, 0, '受注・在庫管理システムの開発', NULL, '0');

-- 機能: 1 受注管理 (最上位) ─ 2 受注登録, 3 在庫照会 (最上位) ─ 4 帳票出力 (保留)
INSERT INTO TFUNCTION (CPROJID, NFUNCID, NSORT, CPPROJID, NPFUNCID, CVALID, NNUP, NIMP, NDIF, NRSK, NTRM, NLNG,
	CSFUNC, CLFUNC, NLOUFP, NLOC, NDISCOUNT, NHTOTAL, NTOTAL, NPRICE, NLOCSUM) VALUES
('P0001', 1, 1, NULL, NULL, '0', 1, 2, 2, 2, 2, 3, '受注管理', '受注の管理', 53, 600, 0, 0, 0, 0, 0),
('P0001', 2, 2, 'P0001', 1, '0', 1, 1, 2, 2, 2, 3, '受注登録', '受注の入力と訂正', 53, 500, 0, 0, 0, 0, 0),
('P0001', 3, 3, NULL, NULL, '0', 2, 2, 3, 3, 2, 3, '在庫照会', '在庫の照会', 53, 400, 0, 0, 0, 0, 0),
('P0001', 4, 4, 'P0001', 3, '1', 1, 3, 3, 3, 3, 3, '帳票出力', '在庫帳票', 53, 0, 0, 0, 0, 0, 0);

-- FP種別 1 ILF, 2 EIF, 3 EI, 4 EO, 5 EQ / 複雑度 1 低, 2 中, 3 高
INSERT INTO TFP (CPROJID, NFUNCID, NADD, CVALID, CTITLE, NKIND, NCOMPLEX) VALUES
('P0001', 1, 1, '0', '受注ファイル', 1, 1),
('P0001', 1, 2, '0', '受注一覧', 4, 2),
('P0001', 2, 1, '0', '受注入力', 3, 2),
('P0001', 2, 2, '0', '受注訂正', 3, 1),
('P0001', 2, 3, '1', '受注検索', 5, 1),
('P0001', 3, 1, '0', '在庫ファイル', 2, 1),
('P0001', 3, 2, '0', '在庫照会', 5, 2),
('P0001', 4, 1, '0', '帳票ファイル', 1, 2);

-- 作成物: プロジェクト登録時にマスタの作成物を登録
INSERT INTO TOUTPUT (CPROJID, CMFLG, NOUTPUT, CMAKE, CHAVE, CDEMA, CFMT, COUTPUT)
SELECT 'P0001', '1', NOUTPUT, '0', '0', '0', '0', COUTPUT FROM MOUTPUT;
