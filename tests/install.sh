#!/usr/bin/env bash
# Installs from Debian what the build and the tests need (Mono, Xvfb, SQLite, gcc for stubs/user32,
# CUPS with its PDF printer for printing), where it is missing.
set -e
need=""
for p in mono-complete xvfb xauth libsqlite3-0 gcc cups printer-driver-cups-pdf; do dpkg -s $p >/dev/null 2>&1 || need="$need $p"; done
if [ -n "$need" ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
fi
