#!/usr/bin/env bash
# Stops the web service stand-ins that start.sh started (by their pid files).
run=${STUBS_RUN_DIR:-/tmp/dealership-stubs}
for pidfile in "$run"/*.pid; do
  [ -f "$pidfile" ] || continue
  kill "$(cat "$pidfile")" 2>/dev/null || true
  rm -f "$pidfile"
done
