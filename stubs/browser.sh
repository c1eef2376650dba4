#!/bin/sh
# Stand-in for the user's web browser: notes each page it is asked to open, one URL a line, in
# quataza-browser.txt in the temporary folder.
echo "$1" >> "${TMPDIR:-/tmp}/quataza-browser.txt"
