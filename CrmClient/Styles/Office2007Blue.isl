<?xml version="1.0" encoding="utf-8"?>
<!-- A second application style for 系统皮肤: a blue look; the style manager keeps the choice. -->
<styleLibrary name="Office2007Blue" />
