#!/usr/bin/env python3
"""Points the add-in's settings file (OfficePluginConf.xml) at the CRM stand-in on this machine:
crmurl localhost:8443/crm/ and iamurl localhost:8443/. A missing file is made with the add-in's
defaults, its root named after its folder (the add-in names both after one constant); anything else
in it is kept."""
import os, sys
import xml.etree.ElementTree as ET

path = sys.argv[1]
if os.path.exists(path):
    tree = ET.parse(path)
else:
    os.makedirs(os.path.dirname(path), exist_ok=True)
    tree = ET.ElementTree(ET.Element(os.path.basename(os.path.dirname(os.path.abspath(path)))))
    for key, value in [("servicename", "EvdezaCRM"), ("location", "us"), ("culture", "en-US")]:
        ET.SubElement(tree.getroot(), key).text = value
for key, value in [("crmurl", "localhost:8443/crm/"), ("iamurl", "localhost:8443/")]:
    node = tree.getroot().find(key)
    if node is None:
        node = ET.SubElement(tree.getroot(), key)
    node.text = value
tree.write(path, encoding="utf-8", xml_declaration=True)
