#!/bin/sh
# Installs from Debian's packages and starts what PuntoVenta and its tests need: Mono, Xvfb on
# display :99, PostgreSQL with the databases puntoventa and puntoventa_test (user puntoventa,
# password puntoventa) holding src/schema.sql, and CUPS with the PDF printer "Tickets", the
# stand-in for the ticket printer, writing one PDF a job into /var/spool/cups-pdf/tickets.
# Run as root; run twice, it changes nothing the second time.
set -e
cd "$(dirname "$0")"

packages="mono-complete xvfb postgresql cups printer-driver-cups-pdf poppler-utils"
if ! dpkg -s $packages > /dev/null 2>&1; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y $packages
fi

pg_isready -q -h localhost || service postgresql start
until pg_isready -q -h localhost; do sleep 1; done
if [ -z "$(su postgres -c "psql -tAc \"SELECT 1 FROM pg_roles WHERE rolname = 'puntoventa'\"")" ]; then
    su postgres -c "psql -c \"CREATE USER puntoventa PASSWORD 'puntoventa'\""
fi
for database in puntoventa puntoventa_test; do
    if [ -z "$(su postgres -c "psql -tAc \"SELECT 1 FROM pg_database WHERE datname = '$database'\"")" ]; then
        su postgres -c "createdb -O puntoventa $database"
        PGPASSWORD=puntoventa psql -q -h localhost -U puntoventa -d $database -v ON_ERROR_STOP=1 -f src/schema.sql
    fi
done

sed -i -e 's|^Out .*|Out /var/spool/cups-pdf/tickets|' -e 's|^#\?Label .*|Label 1|' /etc/cups/cups-pdf.conf
mkdir -p /var/spool/cups-pdf/tickets
pgrep -x cupsd > /dev/null || cupsd
until lpstat -r | grep -q "is running"; do sleep 1; done
lpstat -p Tickets > /dev/null 2>&1 || lpadmin -p Tickets -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_noopt.ppd

if ! pgrep -x Xvfb > /dev/null; then
    rm -f /tmp/.X99-lock /tmp/.X11-unix/X99
    nohup Xvfb :99 -screen 0 1024x768x24 > /dev/null 2>&1 &
fi
until [ -e /tmp/.X11-unix/X99 ]; do sleep 1; done
