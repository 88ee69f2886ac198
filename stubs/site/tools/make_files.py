#!/usr/bin/env python3
"""Makes the binary files of the site stand-in (stubs/site, a stand-in for the maker's web site) from
product/efp_lc2/download/LC2.info: each firmware file it names (.fzw, layout below, its version from the
entry's Ver) and the setup stand-in (tools/SetupStandIn.cs, built with mcs) under the setup file names
of the program entry (FileName1, FileName1e, and e/FileName1e for the English download path).
Run: python3 stubs/site/tools/make_files.py

.fzw: offsets 0..255 six ASCII lines, each ending CRLF, NUL-padded to 256 bytes (Name, Type, MemSize,
SerialNo, Version, BuildDate); 256 "FZW1"; 260 start address; 264 end address; 268 byte add-sum of the
data (uint32, all little-endian); 272..511 zero; the data (end - start + 1 bytes) from 512.
"""
import os, shutil, struct, subprocess, xml.etree.ElementTree as ET

site = os.path.dirname(os.path.dirname(os.path.abspath(__file__)))
download = os.path.join(site, "product", "efp_lc2", "download")
START, END = 0xFFFFF000, 0xFFFFFFFF   # inside Define.EFP_LC2_FW_START_ADDR .. EFP_LC2_FW_END_TADDR

for item in ET.parse(os.path.join(download, "LC2.info")).getroot():
    name = item.findtext("Name")
    if name.startswith("EFP-LC2_Type-"):
        version = item.findtext("Ver")
        data = bytes((i * 7 + sum(version.encode())) & 0xFF for i in range(END - START + 1))
        lines = ("EFP-LC2", name[len("EFP-LC2_"):], "4MB", "000000000000", version, "2025/01/20")
        head = "".join(l + "\r\n" for l in lines).encode("ascii").ljust(256, b"\0")
        head += b"FZW1" + struct.pack("<III", START, END, sum(data) & 0xFFFFFFFF)
        with open(os.path.join(download, item.findtext("FileName")), "wb") as f:
            f.write(head.ljust(512, b"\0") + data)
    elif name == "EFP-LC2_Download_Manager":
        exe = os.path.join(download, item.findtext("FileName1"))
        subprocess.run(["mcs", "-nologo", "-out:" + exe, os.path.join(site, "tools", "SetupStandIn.cs")], check=True)
        shutil.copyfile(exe, os.path.join(download, item.findtext("FileName1e")))
        shutil.copyfile(exe, os.path.join(download, "e", item.findtext("FileName1e")))
