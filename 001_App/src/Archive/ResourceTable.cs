/*
 * Constructs named archive entries that share cached character tables and entry maps. The
 * constructor checks the name against the source and splits the name. It then takes a table from a
 * synchronized static cache. For one kind of source the table is found through a name index. For
 * other sources it is read through a file index and a resource reader, and an overlay table may be
 * merged over it. Last, the constructor loads or reuses the entry map for the name and takes the
 * header and footer entries from it.
 */
#pragma warning disable
using System;
using System.Collections;
using System.Runtime.CompilerServices;

namespace Archive;

internal sealed partial class ResourceTable : ArchiveBase
{
	/// <summary>
	/// Maps an entry name to a string; the constructor cuts the table key out of that string.
	/// </summary>
	private static PathIndex nameIndex;

	/// <summary>
	/// Maps a source to the resource path that the reader opens.
	/// </summary>
	private static PathIndex fileIndex;

	/// <summary>
	/// Shared by every instance. It is keyed by table key, base table name or source, so different
	/// sources can end up sharing one array.
	/// </summary>
	private static SyncFactory tableCache;

	/// <summary>
	/// Entry maps cached by trimmed name, so instances with the same name share one map.
	/// </summary>
	private static SyncFactory mapCache;

	private static bool strictMode;

	[SpecialName]
	public override string GetText()
	{
		return currentName;
	}

	[SpecialName]
	public override void SetText(string value)
	{
		currentName = value;
	}

	[SpecialName]
	public override string[][] BuildBaseRows()
	{
		// Only the row at the chosen index is assigned; any other slot of the outer array stays
		// null.
		string[][] rows = new string[Numbers.Value(65140)][];
		string[] row = new string[Numbers.Value(65148)];
		row[Numbers.Value(65152)] = "";
		row[Numbers.Value(65156)] = "";
		row[Numbers.Value(65160)] = "";
		row[Numbers.Value(65164)] = this.currentName;
		rows[Numbers.Value(65144)] = row;
		return rows;
	}

	[SpecialName]
	public override string[][] BuildNamedRows()
	{
		string[][] rows = new string[Numbers.Value(65168)][];
		string[] row = new string[Numbers.Value(65176)];
		row[Numbers.Value(65180)] = Strings.Get(18744);
		row[Numbers.Value(65184)] = "";
		row[Numbers.Value(65188)] = "";
		row[Numbers.Value(65192)] = "";
		row[Numbers.Value(65196)] = this.currentName;
		rows[Numbers.Value(65172)] = row;
		return rows;
	}

	[SpecialName]
	public override string[][] GetRows()
	{
		// Returns the base rows, so the named variant is not reached through this method.
		return this.BuildBaseRows();
	}

	static ResourceTable()
	{
		ResourceTable.nameIndex = new PathIndex();
		ResourceTable.fileIndex = new PathIndex();
		ResourceTable.tableCache = SyncFactory.Synchronized(SyncSource.Create());
		ResourceTable.mapCache = SyncFactory.Synchronized(SyncSource.Create());
		ResourceTable.strictMode = (Numbers.Value(65572) != 0);
	}

	internal ResourceTable(string name, string source, bool strict)
	{
		this.leadingPath = "";
		this.Initialize();
		this.SetKind(Numbers.Value(65512));
		string trimmedName = ArchiveBase.TrimName(name);
		if (!this.Matches(trimmedName, source))
		{
			string[] parts = new string[Numbers.Value(65516)];
			parts[Numbers.Value(65520)] = Strings.Get(67650);
			parts[Numbers.Value(65524)] = name;
			parts[Numbers.Value(65528)] = Strings.Get(67663);
			parts[Numbers.Value(65532)] = source;
			parts[Numbers.Value(65536)] = Strings.Get(68304);
			throw new ArchiveException(MessageBuilder.Concat(parts));
		}
		// If trimming shortened the name, the characters past the trimmed length go to
		// leadingPath. For example, a 7-character name trimmed to 4 keeps characters 4 to 6 there.
		if (LengthHelper.Length(trimmedName) < LengthHelper.Length(name))
		{
			this.leadingPath = StringSlicer.Substring(name, LengthHelper.Length(trimmedName));
			name = trimmedName;
		}
		this.currentName = name;
		this.baseName = Strings.Get(53262);
		this.dataSource = StringSuffix.Append(source, Strings.Get(34856));
		this.sourcePath = source;
		if (PrefixCheck.StartsWith(source, Strings.Get(68363)))
		{
			this.usePatch = (Numbers.Value(65540) != 0);
			string tableKey = ResourceTable.nameIndex.Lookup(name);
			// The key is the part of the looked-up string that runs up to the first delimiter
			// character.
			tableKey = StringCutter.Substring(tableKey, Numbers.Value(65544), CharSearch.IndexOf(tableKey, (char)Numbers.Value(65548)));
			char[] array = (char[])FieldAccessor.Get(ResourceTable.tableCache, tableKey);
			if (array == null)
			{
				array = this.LoadTable(tableKey);
				if (array == null)
				{
					throw new ArchiveException(PathFormatter.Concat(Strings.Get(68382), tableKey, Strings.Get(68401)));
				}
				// One slot is overwritten before caching, so every later cache hit sees the
				// adjusted table.
				array[Numbers.Value(65552)] = (char)Numbers.Value(65556);
				CacheWriter.Put(ResourceTable.tableCache, tableKey, array);
			}
			this.primaryTable = array;
		}
		else
		{
			char[] array = (char[])FieldAccessor.Get(ResourceTable.tableCache, source);
			if (array == null)
			{
				// A cache miss under the source itself resolves the source to a resource file,
				// which names the base table and an optional overlay.
				string resourcePath = ResourceTable.fileIndex.Lookup(source);
				if (resourcePath == null)
				{
					throw new ArchiveException(MessageFormatter.Concat(Strings.Get(68462), source));
				}
				ResourceReader reader = new ResourceReader(resourcePath);
				string baseTableName = reader.ReadName();
				array = (char[])FieldAccessor.Get(ResourceTable.tableCache, baseTableName);
				if (array == null)
				{
					array = this.LoadTable(baseTableName);
					CacheWriter.Put(ResourceTable.tableCache, baseTableName, array);
				}
				// Slots of the overlay that are zero take the base table's value, and the merged
				// result is cached under the source. Without an overlay nothing is stored under
				// the source, so a later construction repeats the read and then hits the
				// base-table cache.
				if (reader.HasMore())
				{
					string overlayName = reader.ReadName();
					char[] merged = this.LoadTable(overlayName);
					for (int i = Numbers.Value(65560); i < Numbers.Value(65568); i += Numbers.Value(65564))
					{
						if (merged[i] == 0)
						{
							merged[i] = array[i];
						}
					}
					CacheWriter.Put(ResourceTable.tableCache, source, merged);
					array = merged;
				}
			}
			this.primaryTable = array;
		}
		// The map is loaded once per name and reused from the cache after that.
		this.entryMap = (Hashtable)FieldAccessor.Get(ResourceTable.mapCache, name);
		if (this.entryMap == null)
		{
			this.entryMap = this.LoadEntries(name);
			CacheWriter.Put(ResourceTable.mapCache, name, this.entryMap);
		}
		this.headerEntry = (TableBuilder)FieldAccessor.Get(this.entryMap, Strings.Get(19236));
		this.footerEntry = (TableBuilder)FieldAccessor.Get(this.entryMap, Strings.Get(68299));
	}
}
