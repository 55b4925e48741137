#!/bin/bash
# Installs what building, testing and starting the game need on Debian, and the two links that
# the content build looks for on PATH.
set -e
packages="xvfb xauth libgl1-mesa-dri ffmpeg fontconfig fonts-dejavu-core"
if [ "$(uname -m)" != x86_64 ]; then
    packages="$packages libsdl2-2.0-0 libopenal-dev libfreeimage-dev libfreetype-dev"
fi
missing=$(dpkg-query -W -f='${Status} ${Package}\n' $packages 2>&1 | grep -v "^install ok installed" || true)
if [ -n "$missing" ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y --no-install-recommends $packages
fi
ln -sf /usr/bin/ffmpeg /usr/local/bin/mgcb-ffmpeg
ln -sf /usr/bin/ffprobe /usr/local/bin/mgcb-ffprobe
