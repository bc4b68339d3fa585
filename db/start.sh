#!/usr/bin/env bash
# Starts MariaDB, the stand-in for SQL Server, on loopback and creates the database Careers afresh
# from db/Careers.sql, with the login that the setting ConnectionStrings__Careers names.
set -e
cd "$(dirname "$0")"
if ! command -v mariadbd >/dev/null; then
  apt-get update -q && DEBIAN_FRONTEND=noninteractive apt-get install -y -q mariadb-server >/dev/null
fi
if ! mariadb-admin ping >/dev/null 2>&1; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
  setsid mariadbd --user=mysql --bind-address=127.0.0.1 >/tmp/mariadb.log 2>&1 < /dev/null &
  for i in $(seq 60); do mariadb-admin ping >/dev/null 2>&1 && break; sleep 1; done
fi
mariadb < Careers.sql
mariadb -e "CREATE USER IF NOT EXISTS 'careers'@'localhost' IDENTIFIED BY 'careers';
  GRANT ALL ON Careers.* TO 'careers'@'localhost';"
