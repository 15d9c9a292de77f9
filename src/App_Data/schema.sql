create table webinfo (name nvarchar(100), keywords nvarchar(200), description nvarchar(500));
create table [class] (classid integer primary key, id int, classname nvarchar(100), ordernumber int default 0);
create table wenzhang (wenzhangid integer primary key, id1 int, id2 int, id3 int default 0, title nvarchar(200), content ntext, content1 ntext, img1 nvarchar(200), addtime datetime, dj int default 0, ordernumber int default 0);
create table youqing (youqingid integer primary key, lb nvarchar(50), title nvarchar(100), img nvarchar(200), url nvarchar(200), ordernumber int default 0);

insert into webinfo values ('示例科技有限公司', '示例科技,智能设备,系统集成', '示例科技有限公司专注于智能设备的研发、生产与服务。');

insert into [class] values (1, 1, '公司简介', 2);
insert into [class] values (2, 1, '企业文化', 1);
insert into [class] values (3, 2, '智能设备', 2);
insert into [class] values (4, 2, '配件耗材', 1);
insert into [class] values (5, 4, '公司新闻', 2);
insert into [class] values (6, 4, '行业动态', 1);
insert into [class] values (7, 5, '联系方式', 2);
insert into [class] values (8, 5, '销售网络', 1);
insert into [class] values (9, 6, '工程案例', 2);
insert into [class] values (10, 6, '合作客户', 1);
insert into [class] values (11, 7, '售后服务', 2);
insert into [class] values (12, 7, '技术支持', 1);
insert into [class] values (13, 9, '人才招聘', 2);
insert into [class] values (14, 9, '人才理念', 1);

insert into wenzhang values (1, 1, 1, 0, '公司简介', '<p>示例科技成立于2008年，是一家集研发、生产、销售于一体的高新技术企业。</p>', '示例科技成立于2008年，专注智能设备十余年，产品远销海内外。', '', '2026-01-05 09:00:00', 0, 1);
insert into wenzhang values (2, 1, 2, 0, '企业文化', '<p>诚信、创新、务实、共赢。</p>', '', '', '2026-01-05 09:10:00', 0, 0);
insert into wenzhang values (3, 2, 3, 0, '智能控制器A1', '<p>适用于楼宇自动化的智能控制器。</p>', '', 'images/blank.gif', '2026-02-01 10:00:00', 0, 0);
insert into wenzhang values (4, 2, 3, 0, '智能网关G2', '<p>支持多种协议的物联网网关。</p>', '', 'images/blank.gif', '2026-02-02 10:00:00', 0, 0);
insert into wenzhang values (5, 2, 4, 0, '传感器模块S3', '<p>高精度温湿度传感器模块。</p>', '', 'images/blank.gif', '2026-02-03 10:00:00', 0, 0);
insert into wenzhang values (6, 2, 4, 0, '电源适配器P4', '<p>宽电压输入的工业电源适配器。</p>', '', 'images/blank.gif', '2026-02-04 10:00:00', 0, 0);
insert into wenzhang values (7, 2, 3, 0, '智能面板T5', '<p>触控式智能面板。</p>', '', 'images/blank.gif', '2026-02-05 10:00:00', 0, 0);
insert into wenzhang values (8, 4, 5, 0, '公司荣获高新技术企业称号', '<p>近日，公司通过高新技术企业认定。</p>', '', '', '2026-03-01 08:30:00', 0, 0);
insert into wenzhang values (9, 4, 6, 0, '智能设备行业迎来新机遇', '<p>行业规模持续增长。</p>', '', '', '2026-03-08 08:30:00', 0, 0);
insert into wenzhang values (10, 4, 5, 0, '公司参加年度智能硬件展', '<p>公司携新品亮相展会。</p>', '', '', '2026-03-15 08:30:00', 0, 0);
insert into wenzhang values (11, 5, 7, 0, '联系我们', '<p>电话：010-00000000　地址：北京市示例路1号</p>', '', '', '2026-01-06 09:00:00', 0, 0);
insert into wenzhang values (12, 5, 8, 0, '销售网络', '<p>华北、华东、华南均设有办事处。</p>', '', '', '2026-01-06 09:10:00', 0, 0);
insert into wenzhang values (13, 6, 9, 0, '某园区智能楼宇项目', '<p>为园区提供整体智能化方案。</p>', '', 'images/blank.gif', '2026-04-01 09:00:00', 0, 0);
insert into wenzhang values (14, 6, 10, 0, '某连锁酒店合作项目', '<p>为酒店客房部署智能控制系统。</p>', '', 'images/blank.gif', '2026-04-02 09:00:00', 0, 0);
insert into wenzhang values (15, 6, 9, 0, '某医院节能改造项目', '<p>照明与空调节能改造。</p>', '', 'images/blank.gif', '2026-04-03 09:00:00', 0, 0);
insert into wenzhang values (16, 7, 11, 0, '售后服务承诺', '<p>全国联保，24小时响应。</p>', '', '', '2026-01-07 09:00:00', 0, 0);
insert into wenzhang values (17, 7, 12, 0, '技术支持', '<p>提供远程与上门技术支持。</p>', '', '', '2026-01-07 09:10:00', 0, 0);
insert into wenzhang values (18, 9, 13, 0, '招聘嵌入式软件工程师', '<p>本科及以上学历，熟悉C语言。</p>', '', '', '2026-01-08 09:00:00', 0, 0);
insert into wenzhang values (19, 9, 14, 0, '人才理念', '<p>以人为本，任人唯贤。</p>', '', '', '2026-01-08 09:10:00', 0, 0);

insert into youqing values (1, '首页banner', '智能设备', 'images/blank.gif', 'product.aspx', 2);
insert into youqing values (2, '首页banner', '工程案例', 'images/blank.gif', 'case.aspx', 1);
insert into youqing values (3, '友情链接', '示例合作伙伴', '', 'about.aspx', 0);
