#!/usr/bin/env bash
# Stops the web service stand-ins that start.sh started (by their pid files).
run=${STUBS_RUN_DIR:-/tmp/dealership-stubs}
for pidfile in "$run"/*.pid; do
  [ -f "$pidfile" ] || continue
  pid=$(cat "$pidfile")
  kill "$pid" 2>/dev/null || true
  # Azurite did not always end on SIGTERM in a CI run: give each a few seconds, then end it.
  for i in 1 2 3 4 5 6; do kill -0 "$pid" 2>/dev/null || break; sleep 0.5; done
  kill -9 "$pid" 2>/dev/null || true
  rm -f "$pidfile"
done
