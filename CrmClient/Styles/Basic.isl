<?xml version="1.0" encoding="utf-8"?>
<!-- The default application style for the style manager: no overrides, the controls keep their own look. -->
<styleLibrary name="Basic" />
