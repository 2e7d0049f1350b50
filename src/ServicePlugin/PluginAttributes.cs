using System;

namespace Minonex.WVH.ServicePlugin {
	/// <summary>
	/// Attribute setting elements as not movable
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class ImmovableAttribute : Attribute {
		public ImmovableAttribute() {}
	}

	/// <summary>
	/// Attribute for setting the level at which a plugin resides
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class ProvisioningLevelAttribute : Attribute {
		/// <summary>
		/// Level at which the marked plugin class resides.
		/// </summary>
		public ProvType provType;
		public ProvisioningLevelAttribute(ProvType lvl_type) {
			provType = lvl_type;
		}
	}
	/// <summary>
	/// Attribute for setting a field as exported by the plugin
	/// </summary>
	[AttributeUsage(AttributeTargets.Field 
		| AttributeTargets.Property | AttributeTargets.Method )]
	public class ExportAttribute : Attribute {
		public string exportName;
		public ExportAttribute() {}
		public ExportAttribute(string name) {
			exportName = name;
		}
	}

	/// <summary>
	/// Attribute for setting a field as imported by the plugin
	/// </summary>
	[AttributeUsage(AttributeTargets.Field 
		| AttributeTargets.Method )]
	public class ImportAttribute : Attribute {
		/// <summary>
		/// Name of the item imported; type and containerName identify where it comes from.
		/// </summary>
		public string importName;
		// if plugin, names the plugin name of the container
		public string containerName;
		public PluginType type;
		public bool optional=false;
		/// <summary>
		/// Uses PluginType.None for the type when only a container name is given.
		/// </summary>
		public ImportAttribute(string importName, string containerName) : this(importName, PluginType.None, containerName) {}
		public ImportAttribute(string importName, PluginType type) : this(importName,type,null) {}
		public ImportAttribute(string importName, PluginType type, string containerName) {
			this.importName = importName;
			this.type = type;
			this.containerName = containerName;
		}
		/// <summary>
		/// Formats as "type(container):name", and leaves out the parenthesised part when
		/// containerName is null.
		/// </summary>
		public override string ToString() {
			string outStr = type.ToString();
			if (containerName != null) outStr += "("+containerName+")";
			outStr += ":"+importName;
			return outStr;
		}
	}
}
