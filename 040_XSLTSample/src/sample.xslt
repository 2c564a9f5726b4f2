<?xml version="1.0" encoding="utf-8"?>
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
	<xsl:template match="/">
		<html>
			<body>
				<table border="1">
					<tr><th>Company</th><th>Phone</th><th>Year</th><th>Description</th></tr>
					<xsl:for-each select="companies/company/cell-phones/cell-phone">
						<tr>
							<td><xsl:value-of select="../../@name"/></td>
							<td><xsl:value-of select="@name"/></td>
							<td><xsl:value-of select="@year"/></td>
							<td><xsl:value-of select="."/></td>
						</tr>
					</xsl:for-each>
				</table>
			</body>
		</html>
	</xsl:template>
</xsl:stylesheet>
