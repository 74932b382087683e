#!/usr/bin/env bash
# Starts MariaDB where it isn't running, makes the program's user and database, and loads db/ afresh.
set -e
cd "$(dirname "$0")"
if ! mysqladmin ping >/dev/null 2>&1; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
  (mysqld_safe --user=mysql >/dev/null 2>&1 &)
  for i in $(seq 60); do mysqladmin ping >/dev/null 2>&1 && break; sleep 1; done
fi
mysql -u root <<'SQL'
create database if not exists erp character set utf8mb4;
create user if not exists 'erp'@'localhost' identified by 'erp';
create user if not exists 'erp'@'127.0.0.1' identified by 'erp';
grant all on erp.* to 'erp'@'localhost';
grant all on erp.* to 'erp'@'127.0.0.1';
SQL
mysql -h 127.0.0.1 -u erp -perp erp < schema.sql
mysql -h 127.0.0.1 -u erp -perp erp < demo.sql
