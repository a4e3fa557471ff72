#!/usr/bin/env python3
"""Stand-in for the media server, a host that can't be had here, for the media voice list
(DownLoadMediaForm, RecvPic). It listens on TCP port 400; on each request (`MovieRequest;` or
`MusicRequest;`) it connects back to the requester's address on port 600 and sends that list,
UTF-8, one line each:
    #list*<category>
    #MovieFileMessage*<obj1>*<obj2>*<title>*<subnet>*<devid>   (or #MusicFileMessage*...)
    #endlist
built from MEDIA_FOLDER: each subfolder is a category (obj1: its number, from 1, by name), each
file in it a title (obj2: its number in the subfolder, from 1, by name; title: the name without
extension). Audio files go to the music list, all others to the movie list. subnet/devid: the
server's bus address, from the arguments; with obj1/obj2 they are what a voice command sends.

Usage: python3 stubs/mediaserver.py MEDIA_FOLDER [--subnet 1] [--devid 100] [--bind 0.0.0.0]
"""
import argparse
import os
import socket

AUDIO = {'.mp3', '.wav', '.flac', '.aac', '.ogg', '.wma', '.m4a', '.ape'}


def media_list(folder, music, subnet, devid):
    tag = '#MusicFileMessage' if music else '#MovieFileMessage'
    lines = []
    categories = sorted(d for d in os.listdir(folder) if os.path.isdir(os.path.join(folder, d)))
    for obj1, category in enumerate(categories, 1):
        files = sorted(f for f in os.listdir(os.path.join(folder, category))
                       if os.path.isfile(os.path.join(folder, category, f)))
        titles = [(obj2, os.path.splitext(f)[0]) for obj2, f in enumerate(files, 1)
                  if (os.path.splitext(f)[1].lower() in AUDIO) == music]
        if titles:
            lines.append('#list*' + category)
            lines += ['%s*%d*%d*%s*%d*%d' % (tag, obj1, obj2, t, subnet, devid) for obj2, t in titles]
            lines.append('#endlist')
    return ''.join(line + '\r\n' for line in lines)


def main():
    parser = argparse.ArgumentParser()
    parser.add_argument('folder')
    parser.add_argument('--subnet', type=int, default=1)
    parser.add_argument('--devid', type=int, default=100)
    parser.add_argument('--bind', default='0.0.0.0')
    args = parser.parse_args()
    server = socket.socket(socket.AF_INET, socket.SOCK_STREAM)
    server.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    server.bind((args.bind, 400))
    server.listen(5)
    print('media server on port 400, serving', args.folder, flush=True)
    while True:
        conn, (address, _) = server.accept()
        with conn:
            request = b''
            while not request.endswith(b';'):
                data = conn.recv(1024)
                if not data:
                    break
                request += data
        request = request.decode('utf-8').rstrip(';')
        if request not in ('MovieRequest', 'MusicRequest'):
            continue
        text = media_list(args.folder, request == 'MusicRequest', args.subnet, args.devid)
        try:
            with socket.create_connection((address, 600), timeout=10) as reply:
                reply.sendall(text.encode('utf-8'))
        except OSError as e:
            print('cannot send the list to %s:600: %s' % (address, e), flush=True)


if __name__ == '__main__':
    main()
