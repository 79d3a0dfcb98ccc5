#!/usr/bin/env bash
# The unit's FTP and SSH services (FenveLia.TORRIZA.Update Fpga2Update, Fpga2Verify) on this machine, for the tests: Debian's
# vsftpd and openssh-server on 127.0.0.1 only, with the user and password the code uses and a home
# holding ramdisk/ and sdfat/. Idempotent; run as root with no input. The tests call it once a run.
set -euo pipefail
[ "$(id -u)" = 0 ] || exec sudo -n bash "$0" "$@"
exec 9>/var/lock/torriza-update-services.lock
flock 9

USER_NAME=sftpuser
PASSWORD='<password>'   # as Fpga2Update and Fpga2Verify log in
HOME_DIR=/home/$USER_NAME
CONF_DIR=/etc/torriza-update

listening() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }

if ! command -v vsftpd >/dev/null || [ ! -x /usr/sbin/sshd ]; then
	# Installing starts no service: they are started below, on 127.0.0.1 only.
	policy=
	if [ ! -e /usr/sbin/policy-rc.d ]; then
		printf '#!/bin/sh\nexit 101\n' >/usr/sbin/policy-rc.d && chmod +x /usr/sbin/policy-rc.d && policy=1
	fi
	export DEBIAN_FRONTEND=noninteractive
	apt-get update -q
	apt-get install -y -q --no-install-recommends vsftpd openssh-server
	[ -z "$policy" ] || rm -f /usr/sbin/policy-rc.d
fi

id "$USER_NAME" >/dev/null 2>&1 || useradd -m -d "$HOME_DIR" -s /bin/bash "$USER_NAME"
echo "$USER_NAME:$PASSWORD" | chpasswd
mkdir -p "$HOME_DIR/ramdisk" "$HOME_DIR/sdfat"
chown "$USER_NAME:" "$HOME_DIR" "$HOME_DIR/ramdisk" "$HOME_DIR/sdfat"

mkdir -p "$CONF_DIR" /var/run/vsftpd/empty /run/sshd
cat >"$CONF_DIR/vsftpd.conf" <<EOF
listen=YES
listen_ipv6=NO
listen_address=127.0.0.1
background=YES
anonymous_enable=NO
local_enable=YES
write_enable=YES
local_umask=022
pam_service_name=vsftpd
secure_chroot_dir=/var/run/vsftpd/empty
seccomp_sandbox=NO
EOF
cat >"$CONF_DIR/sshd_config" <<EOF
ListenAddress 127.0.0.1
PasswordAuthentication yes
KbdInteractiveAuthentication no
UsePAM yes
AllowUsers $USER_NAME
EOF
[ -e /etc/ssh/ssh_host_ed25519_key ] || ssh-keygen -A

listening 21 || vsftpd "$CONF_DIR/vsftpd.conf" 9>&- </dev/null >"$CONF_DIR/vsftpd.log" 2>&1
listening 22 || /usr/sbin/sshd -f "$CONF_DIR/sshd_config" -E "$CONF_DIR/sshd.log" 9>&- </dev/null >/dev/null 2>&1
for _ in $(seq 50); do
	listening 21 && listening 22 && { echo "vsftpd and sshd listen on 127.0.0.1"; exit 0; }
	sleep 0.1
done
echo "vsftpd or sshd did not start on 127.0.0.1" >&2
cat "$CONF_DIR"/*.log >&2
exit 1
