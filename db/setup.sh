#!/bin/bash
# Configures and starts MariaDB for JALDADOR Manager on 127.0.0.1, and creates its user.
set -e
cat > /etc/mysql/mariadb.conf.d/99-jaldador.cnf <<'CNF'
[mysqld]
bind-address = 127.0.0.1
lower_case_table_names = 1
sql_mode = NO_BACKSLASH_ESCAPES,NO_ENGINE_SUBSTITUTION
character-set-server = utf8mb4
collation-server = utf8mb4_general_ci
CNF
service mariadb restart || service mariadb start
mariadb -e "CREATE USER IF NOT EXISTS 'jaldador'@'localhost' IDENTIFIED BY 'jaldador';
CREATE USER IF NOT EXISTS 'jaldador'@'127.0.0.1' IDENTIFIED BY 'jaldador';
GRANT ALL ON jaldador.* TO 'jaldador'@'localhost', 'jaldador'@'127.0.0.1';
GRANT ALL ON jaldador_test.* TO 'jaldador'@'localhost', 'jaldador'@'127.0.0.1';"
