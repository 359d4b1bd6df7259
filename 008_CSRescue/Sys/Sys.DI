<?xml version="1.0"?>
<DefaultRSCInfo xmlns:xsd="http://www.w3.org/2001/XMLSchema" xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance">
  <LanguageID>English</LanguageID>
  <AppID>RWA</AppID>
  <MapLibID>RWA</MapLibID>
  <NapFileName>RWA\RWA_Sample.map</NapFileName>
</DefaultRSCInfo>