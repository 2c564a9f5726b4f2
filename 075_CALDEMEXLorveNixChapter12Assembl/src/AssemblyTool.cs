/*
 * Reports details of the running assembly and AppDomain, and reads data embedded in the assembly:
 * an XML manifest resource queried by id attribute, and strings from a resource set. The XML
 * document is loaded once, on first lookup, into a static field that later calls share. The
 * AppDomain report is an instance method on a MarshalByRefObject, so a caller in another domain
 * can ask the domain hosting the object.
 */
using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Reflection;
using System.Resources;

namespace CALDEMEX.LorveNix.Chapter12.AssemblyIntro {
	public class AssemblyTool : MarshalByRefObject {
		public AssemblyTool() {}

		public static string GetAssemblyInfo() {
			Assembly asm = Assembly.GetExecutingAssembly();
			AssemblyName asmName = asm.GetName();
			StringBuilder sb = new StringBuilder();

			sb.AppendFormat("Assembly Name: {0}\n", asm.FullName);
			sb.AppendFormat("Assembly Version: {0}\n", asmName.Version.ToString());
			sb.AppendFormat("Assembly Culture: {0}\n", asmName.CultureInfo.ToString());

			return sb.ToString();
		}

		private static void LoadEmbeddedDoc() {
			Assembly asm = Assembly.GetExecutingAssembly();
			Stream s = asm.GetManifestResourceStream(
				"CALDEMEX.LorveNix.Chapter12.AssemblyIntro.EmbeddedData.xml");

			doc = new XmlDocument();
			// A null resolver stops Load from fetching external DTDs or entities.
			doc.XmlResolver = null;
			doc.Load(s);
			s.Close();
		}

		private static XmlDocument doc = null;
		public static string GetDataNodeValue(int nodeId) {
			if (doc == null) LoadEmbeddedDoc();

			// For nodeId 5 the query is //DataNode[@id='5'], matching the first such element
			// anywhere.
			XmlNode node = doc.SelectSingleNode(string.Format(
				"//DataNode[@id='{0}']", nodeId));

			if (null != node)
				return node.InnerText;

			return "No node found";
		}

		public static string GetResourceString(string id) {
			ResourceManager resMgr = new ResourceManager(
				"CALDEMEX.LorveNix.Chapter12.AssemblyIntro.Strings",
				Assembly.GetExecutingAssembly());

			// Returns null when no entry matches the id for the current UI culture or its
			// fallbacks.
			return resMgr.GetString(id);
		}

		public string GetAppDomainInfo() {
			AppDomain curDomain = AppDomain.CurrentDomain;

			StringBuilder sb = new StringBuilder();
			sb.AppendFormat("------\nAppDomain: {0}\n", curDomain.FriendlyName);
			sb.AppendFormat("\tHash Code: {0}\n", curDomain.GetHashCode());

			// Only values set under this key in this domain appear; otherwise the line is omitted.
			if (curDomain.GetData("MYVALUE") != null)
				sb.AppendFormat("\tStored Value: {0}\n", curDomain.GetData("MYVALUE"));

			foreach (Assembly asm in curDomain.GetAssemblies()) {
				sb.AppendFormat("\tLoaded Assembly: {0}\n", asm.GetName().Name);
			}

			return sb.ToString();
		}
	}
}
