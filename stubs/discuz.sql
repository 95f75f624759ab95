-- 替身：Discuz 论坛的 MySQL 数据库（我们没有那台主机）。只建 GuessGameMP 同步游戏币时读写的会员表
-- （表前缀 cdb_，游戏币写入 extcredits2 列），放在同一台 MariaDB 的另一个数据库 discuz 里。
-- 载入：mysql < stubs/discuz.sql（可重复执行）；web.config 的 DZ* 设置已指向它。
CREATE DATABASE IF NOT EXISTS discuz CHARACTER SET latin1;
CREATE USER IF NOT EXISTS 'discuz'@'localhost' IDENTIFIED BY 'Discuz2026';
CREATE USER IF NOT EXISTS 'discuz'@'127.0.0.1' IDENTIFIED BY 'Discuz2026';
GRANT ALL PRIVILEGES ON discuz.* TO 'discuz'@'localhost';
GRANT ALL PRIVILEGES ON discuz.* TO 'discuz'@'127.0.0.1';
CREATE TABLE IF NOT EXISTS discuz.cdb_members (
  uid MEDIUMINT UNSIGNED AUTO_INCREMENT PRIMARY KEY,
  username CHAR(15) NOT NULL DEFAULT '' UNIQUE,
  extcredits2 INT NOT NULL DEFAULT 0
) DEFAULT CHARSET=latin1;
