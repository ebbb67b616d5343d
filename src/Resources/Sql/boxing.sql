-- Schema and first rows of boxing.db; the column names are the row classes' field names.
BEGIN;
CREATE TABLE Boxer (UID TEXT, Name TEXT, Nation TEXT, Power INTEGER, Resistance INTEGER, Speed INTEGER, Stamina INTEGER, Health INTEGER, PowerPunch TEXT, Skill1 TEXT, Skill2 TEXT, ATK_AI INTEGER, DEF_AI INTEGER, AwardCoins INTEGER, Locked INTEGER, Trunks TEXT, Shoes TEXT, Gloves TEXT, Body TEXT, Face TEXT, Hair TEXT, HairColor TEXT, Moustache TEXT, Beard TEXT, TattoBack TEXT, TattoFront TEXT, TattoShoulder TEXT);
CREATE TABLE Player (UID TEXT, Name TEXT, Nation TEXT, Power INTEGER, Resistance INTEGER, Speed INTEGER, Stamina INTEGER, Health INTEGER, PowerPunch TEXT, Skill1 TEXT, Skill2 TEXT, ATK_AI INTEGER, DEF_AI INTEGER, AwardCoins INTEGER, Locked INTEGER, Trunks TEXT, Shoes TEXT, Gloves TEXT, Body TEXT, Face TEXT, Hair TEXT, HairColor TEXT, Moustache TEXT, Beard TEXT, TattoBack TEXT, TattoFront TEXT, TattoShoulder TEXT);
INSERT INTO Boxer (UID,Name,Nation,Power,Resistance,Speed,Stamina,Health,PowerPunch,Skill1,Skill2,ATK_AI,DEF_AI,AwardCoins,Locked,Trunks,Shoes,Gloves,Body,Face,Hair,HairColor,Moustache,Beard,TattoBack,TattoFront,TattoShoulder) VALUES
('Boxer_0','Jack Stone','1_USA',40,40,42,120,1200,'RagePunch_1','Skill_1','Skill_2',0,0,100,0,'Trunks_01','Shoes_01','Gloves_01','Body_01','Face_01','Hair_01','HairColor_01','Moustache_01','Beard_01','TattoBack_01','TattoFront_01','TattoShoulder_01'),
('Boxer_1','Luis Ortega','2_Mexico',42,41,45,125,1250,'RagePunch_1','Skill_2','Skill_3',0,0,120,0,'Trunks_02','Shoes_02','Gloves_02','Body_02','Face_02','Hair_02','HairColor_02','Moustache_02','Beard_02','TattoBack_02','TattoFront_02','TattoShoulder_02'),
('Boxer_2','Marco Silva','3_Brazil',45,44,43,130,1300,'RagePunch_1','Skill_1','Skill_3',0,1,140,0,'Trunks_03','Shoes_03','Gloves_03','Body_03','Face_03','Hair_03','HairColor_03','Moustache_03','Beard_03','TattoBack_03','TattoFront_03','TattoShoulder_03'),
('Boxer_3','Tom Baker','4_UK',47,46,46,135,1350,'RagePunch_2','Skill_3','Skill_4',1,0,160,0,'Trunks_04','Shoes_04','Gloves_04','Body_01','Face_04','Hair_04','HairColor_04','Moustache_01','Beard_04','TattoBack_01','TattoFront_01','TattoShoulder_01'),
('Boxer_4','Oleg Kravets','5_Russia',50,48,47,140,1400,'RagePunch_2','Skill_2','Skill_4',1,1,180,0,'Trunks_05','Shoes_05','Gloves_05','Body_02','Face_01','Hair_05','HairColor_05','Moustache_02','Beard_05','TattoBack_02','TattoFront_02','TattoShoulder_02'),
('Boxer_5','Ryan Cole','6_Canada',52,50,50,145,1450,'RagePunch_2','Skill_4','Skill_5',1,1,200,0,'Trunks_06','Shoes_06','Gloves_06','Body_03','Face_02','Hair_06','HairColor_06','Moustache_03','Beard_06','TattoBack_03','TattoFront_03','TattoShoulder_03'),
('Boxer_6','Kenji Mori','7_Japan',55,52,58,150,1500,'RagePunch_1','Skill_5','Skill_6',1,1,250,1,'Trunks_07','Shoes_07','Gloves_07','Body_01','Face_03','Hair_01','HairColor_01','Moustache_01','Beard_01','TattoBack_01','TattoFront_01','TattoShoulder_01'),
('Boxer_7','Wei Long','8_China',57,55,56,155,1550,'RagePunch_3','Skill_3','Skill_6',1,1,270,1,'Trunks_08','Shoes_08','Gloves_08','Body_02','Face_04','Hair_02','HairColor_02','Moustache_02','Beard_02','TattoBack_02','TattoFront_02','TattoShoulder_02'),
('Boxer_8','Hans Vogel','9_Germany',60,58,54,160,1600,'RagePunch_2','Skill_1','Skill_7',1,2,290,1,'Trunks_09','Shoes_01','Gloves_09','Body_03','Face_01','Hair_03','HairColor_03','Moustache_03','Beard_03','TattoBack_03','TattoFront_03','TattoShoulder_03'),
('Boxer_9','Pedro Diaz','10_Cuba',62,60,60,165,1650,'RagePunch_3','Skill_6','Skill_7',2,1,310,1,'Trunks_10','Shoes_02','Gloves_10','Body_01','Face_02','Hair_04','HairColor_04','Moustache_01','Beard_04','TattoBack_01','TattoFront_01','TattoShoulder_01'),
('Boxer_10','Sam Porter','1_USA',64,62,61,170,1700,'RagePunch_1','Skill_7','Skill_8',2,1,330,1,'Trunks_11','Shoes_03','Gloves_01','Body_02','Face_03','Hair_05','HairColor_05','Moustache_02','Beard_05','TattoBack_02','TattoFront_02','TattoShoulder_02'),
('Boxer_11','Dario Conti','11_Italy',67,65,63,180,1800,'RagePunch_2','Skill_5','Skill_8',2,2,400,1,'Trunks_12','Shoes_04','Gloves_02','Body_03','Face_04','Hair_06','HairColor_06','Moustache_03','Beard_06','TattoBack_03','TattoFront_03','TattoShoulder_03'),
('Boxer_12','Andre Blanc','12_France',69,67,66,185,1850,'RagePunch_3','Skill_4','Skill_9',2,2,430,1,'Trunks_13','Shoes_05','Gloves_03','Body_01','Face_01','Hair_01','HairColor_01','Moustache_01','Beard_01','TattoBack_01','TattoFront_01','TattoShoulder_01'),
('Boxer_13','Mikel Arana','13_Spain',71,70,68,190,1900,'RagePunch_1','Skill_8','Skill_9',2,2,460,1,'Trunks_14','Shoes_06','Gloves_04','Body_02','Face_02','Hair_02','HairColor_02','Moustache_02','Beard_02','TattoBack_02','TattoFront_02','TattoShoulder_02'),
('Boxer_14','Victor Hale','4_UK',75,73,71,200,2000,'RagePunch_3','Skill_6','Skill_9',2,2,550,1,'Trunks_15','Shoes_07','Gloves_05','Body_03','Face_03','Hair_03','HairColor_03','Moustache_03','Beard_03','TattoBack_03','TattoFront_03','TattoShoulder_03'),
('Boxer_15','Yuri Sokol','5_Russia',78,76,72,210,2100,'RagePunch_2','Skill_7','Skill_9',2,2,600,1,'Trunks_16','Shoes_08','Gloves_06','Body_01','Face_04','Hair_04','HairColor_04','Moustache_01','Beard_04','TattoBack_01','TattoFront_01','TattoShoulder_01'),
('Boxer_16','Carlos Vega','2_Mexico',80,78,75,220,2200,'RagePunch_3','Skill_8','Skill_9',2,2,650,1,'Trunks_01','Shoes_01','Gloves_07','Body_02','Face_01','Hair_05','HairColor_05','Moustache_02','Beard_05','TattoBack_02','TattoFront_02','TattoShoulder_02'),
('Boxer_17','Leon Grant','6_Canada',82,80,78,230,2300,'RagePunch_1','Skill_5','Skill_9',2,2,700,1,'Trunks_02','Shoes_02','Gloves_08','Body_03','Face_02','Hair_06','HairColor_06','Moustache_03','Beard_06','TattoBack_03','TattoFront_03','TattoShoulder_03'),
('Boxer_18','Tariq Bello','14_Nigeria',88,86,84,250,2500,'RagePunch_3','Skill_7','Skill_8',2,2,900,1,'Trunks_03','Shoes_03','Gloves_09','Body_01','Face_03','Hair_01','HairColor_01','Moustache_01','Beard_01','TattoBack_01','TattoFront_01','TattoShoulder_01'),
('Boxer_19','Max Steel','1_USA',92,90,88,270,2700,'RagePunch_3','Skill_8','Skill_9',2,2,1000,1,'Trunks_04','Shoes_04','Gloves_10','Body_02','Face_04','Hair_02','HairColor_02','Moustache_02','Beard_02','TattoBack_02','TattoFront_02','TattoShoulder_02');
INSERT INTO Player (UID,Name,Nation,Power,Resistance,Speed,Stamina,Health,PowerPunch,Skill1,Skill2,ATK_AI,DEF_AI,AwardCoins,Locked,Trunks,Shoes,Gloves,Body,Face,Hair,HairColor,Moustache,Beard,TattoBack,TattoFront,TattoShoulder) VALUES
('Player','Player','8_China',45,45,45,130,1300,'RagePunch_1','Skill_3','Skill_9',1,1,0,0,'Trunks_08','Shoes_08','Gloves_08','Body_02','Face_04','Hair_02','HairColor_02','Moustache_02','Beard_02','TattoBack_02','TattoFront_02','TattoShoulder_02');
CREATE TABLE Scene (UID TEXT, Name TEXT, Path TEXT, Locked INTEGER);
INSERT INTO Scene (UID,Name,Path,Locked) VALUES
('Scene_1','Harbor Hall','Ring_01',0),
('Scene_2','Iron Dome','Ring_02',1),
('Scene_3','Golden Arena','Ring_03',1),
('Scene_4','Crystal Palace','Ring_04',1),
('Scene_5','Grand Stadium','Ring_05',1);
CREATE TABLE Career (UID TEXT, No INTEGER, Name TEXT, Scene TEXT, State TEXT, Icon TEXT, Boxers TEXT, Progress TEXT, Reward TEXT);
INSERT INTO Career (UID,No,Name,Scene,State,Icon,Boxers,Progress,Reward) VALUES
('Career_1',1,'Rookie','Scene_1','Available','career_01,career_01_lock','Boxer_0,Boxer_1,Boxer_2,Boxer_3,Boxer_4','','50,30,20,10'),
('Career_2',2,'Regional','Scene_2','Unavailable','career_02,career_02_lock','Boxer_6,Boxer_5,Boxer_7,Boxer_8,Boxer_9,Boxer_10','','80,50,30,15'),
('Career_3',3,'National','Scene_3','Unavailable','career_03,career_03_lock','Boxer_11,Boxer_8,Boxer_9,Boxer_10,Boxer_12,Boxer_13','','120,80,50,20'),
('Career_4',4,'Continental','Scene_4','Unavailable','career_04,career_04_lock','Boxer_14,Boxer_3,Boxer_12,Boxer_13,Boxer_15,Boxer_16,Boxer_17','','160,100,60,30'),
('Career_5',5,'World','Scene_5','Unavailable','career_05,career_05_lock','Boxer_18,Boxer_11,Boxer_14,Boxer_15,Boxer_16,Boxer_17,Boxer_19','','250,150,80,40');
CREATE TABLE Props (UID TEXT);
INSERT INTO Props (UID) VALUES
('Props_0'),
('Props_1'),
('Props_2'),
('Props_3'),
('Props_4'),
('Props_5'),
('Props_6'),
('Props_7'),
('Props_8'),
('Props_9'),
('Props_10'),
('Props_11');
CREATE TABLE Coins (UID TEXT, Count INTEGER, PriceDollars REAL);
INSERT INTO Coins (UID,Count,PriceDollars) VALUES
('Coins_0',1000,0.99),('Coins_1',3000,2.99),('Coins_2',6000,4.99),('Coins_3',15000,9.99),('Coins_4',40000,19.99),('Coins_5',100000,49.99);
CREATE TABLE Bucks (UID TEXT, Count INTEGER, PriceDollars REAL);
INSERT INTO Bucks (UID,Count,PriceDollars) VALUES
('Bucks_0',10,0.99),('Bucks_1',35,2.99),('Bucks_2',80,4.99),('Bucks_3',200,9.99);
CREATE TABLE Remaining (UID TEXT, Count INTEGER);
INSERT INTO Remaining (UID,Count) VALUES ('Coins',500),('Bucks',5);
COMMIT;
