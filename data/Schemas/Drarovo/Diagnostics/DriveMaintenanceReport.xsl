<?xml version="1.0" encoding="utf-8"?>
<!-- The drive report as HTML, from its pages (MntReportBusinessPresenter.WritePdfFile): each group's name, then a
     row for each of its elements, its label, value and optional value. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8"/>
  <xsl:template match="/">
    <html>
      <body>
        <h1>Drive report</h1>
        <xsl:for-each select="//ReportGroupData">
          <h2><xsl:value-of select="groupName"/></h2>
          <table>
            <xsl:for-each select="reportElement/ReportElement">
              <tr>
                <td><xsl:value-of select="Label"/></td>
                <td><xsl:value-of select="Value"/></td>
                <td><xsl:value-of select="OptionalValue"/></td>
              </tr>
            </xsl:for-each>
          </table>
        </xsl:for-each>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
