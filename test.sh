#!/bin/sh
make -s || exit 1
cd bin
p=0 f=0
t() { [ "$2" = "$3" ] && p=$((p+1)) || { f=$((f+1)); echo "FAIL: $1"; }; }
# Job 3: no argument: it prints nothing.
t "no argument" "$(mono RemoteJukebox.exe </dev/null 2>&1; echo $?)" 0
# Jobs 2, 1: the first file starts the player, which lives on the pipe and gets the second.
(sleep 5 | mono RemoteJukebox.exe a.mp3 >out 2>&1) &
sleep 3
(mono RemoteJukebox.exe "b c.mp3" >>out 2>&1)
wait
t "hand over" "$(cat out)" "Playing a.mp3
Playing b c.mp3"
# Job 4: a process of the player's name serves nothing; the box throws with no display.
mkdir -p t && cp /bin/sleep "t/$(ls *\ *)" && "t/$(ls *\ *)" 3 &
sleep 1
t "failed hand-over" "$(mono RemoteJukebox.exe a.mp3 2>&1 | grep -c MessageBox.Show)" 2
wait
echo "$p passed, $f failed"
[ $f = 0 ]
