// Stand-in for System.Management (WMI): the Win32 classes the product queries, each read from
// what Linux shows (/proc, /sys, the print system). A property Linux does not show is left out,
// so the caller reads null; a device Linux does not show gives no instance.
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace System.Management
{
    internal static class LinuxClasses
    {
        private const string Cpu = "/sys/devices/system/cpu";

        /// <summary>
        /// x86 feature flags named by /proc/cpuinfo, by their bit in EDX of CPUID leaf 1.
        /// </summary>
        private static readonly string[] EdxFlags =
        {
            "fpu", "vme", "de", "pse", "tsc", "msr", "pae", "mce", "cx8", "apic", null, "sep", "mtrr", "pge", "mca", "cmov",
            "pat", "pse36", "pn", "clflush", null, "dts", "acpi", "mmx", "fxsr", "sse", "sse2", "ss", "ht", "tm", "ia64", "pbe"
        };

        public static IEnumerable<Dictionary<string, object>> Query(string className)
        {
            switch (className.ToLowerInvariant())
            {
                case "win32_processor": return Processors();
                case "win32_diskdrive": return Disks().Select(d => DiskDrive(d.Item1, d.Item2)).ToList();
                case "win32_physicalmedia": return Disks().Select(d => PhysicalMedia(d.Item2)).ToList();
                case "win32_diskpartition": return DiskPartitions();
                case "win32_cdromdrive": return CdromDrives();
                case "win32_memorydevice": return MemoryDevices();
                case "win32_motherboarddevice": return Motherboard();
                case "win32_bus": return Buses();
                case "win32_battery": return Batteries();
                case "win32_temperatureprobe": return TemperatureProbes();
                case "win32_keyboard": return Keyboards();
                case "win32_sounddevice": return SoundDevices();
                case "win32_printer": return Printers();
                case "win32_desktopmonitor": return DesktopMonitors();
                case "win32_systemdriver": return SystemDrivers();
                default: throw new ManagementException("Invalid class: " + className);
            }
        }

        #region Processor

        private static List<Dictionary<string, object>> Processors()
        {
            Dictionary<int, Dictionary<string, string>> cpuinfo = CpuInfo();
            var result = new List<Dictionary<string, object>>();
            var cpus = Directory.Exists(Cpu)
                ? Directory.GetDirectories(Cpu, "cpu*").Select(Path.GetFileName).Where(n => Regex.IsMatch(n, @"^cpu\d+$"))
                    .Select(n => int.Parse(n.Substring(3))).OrderBy(n => n).ToList()
                : cpuinfo.Keys.OrderBy(n => n).ToList();
            foreach (var package in cpus.GroupBy(n => ReadLong(Cpu + "/cpu" + n + "/topology/physical_package_id") ?? 0).OrderBy(g => g.Key))
            {
                int first = package.First();
                cpuinfo.TryGetValue(first, out Dictionary<string, string> info);
                info = info ?? new Dictionary<string, string>();
                string name = Value(info, "model name") ?? Arm(info, "CPU implementer {0} part {1} r{2}p{3}");
                // In this stub, Caption and Description carry the processor's model name, while
                // Windows fills them with a family, model and stepping text. Status is the fixed
                // value OK here and for every other class in this file, rather than a state read
                // from the device.
                var p = Properties(
                    "DeviceID", "CPU" + result.Count,
                    "Name", name,
                    "Caption", name,
                    "Description", name,
                    "Manufacturer", Value(info, "vendor_id") ?? Value(info, "CPU implementer"),
                    "ProcessorId", ProcessorId(first, info),
                    "NumberOfLogicalProcessors", (uint)package.Count(),
                    "NumberOfCores", (uint)package.Select(n => ReadLong(Cpu + "/cpu" + n + "/topology/core_id") ?? n).Distinct().Count(),
                    "AddressWidth", (ushort)(Environment.Is64BitOperatingSystem ? 64 : 32),
                    "DataWidth", (ushort)(Environment.Is64BitOperatingSystem ? 64 : 32),
                    "Architecture", Architecture(),
                    "ProcessorType", (ushort)3,
                    "Stepping", Value(info, "stepping") ?? Value(info, "CPU revision"),
                    "MaxClockSpeed", Mhz(ReadLong(Cpu + "/cpu" + first + "/cpufreq/cpuinfo_max_freq")),
                    "CurrentClockSpeed", Mhz(ReadLong(Cpu + "/cpu" + first + "/cpufreq/scaling_cur_freq"))
                        ?? (double.TryParse(Value(info, "cpu MHz"), NumberStyles.Float, CultureInfo.InvariantCulture, out double mhz) ? (uint?)(uint)mhz : null),
                    "L2CacheSize", CacheKb(package, 2),
                    "L3CacheSize", CacheKb(package, 3),
                    "Status", "OK");
                result.Add(p);
            }
            return result;
        }

        /// <summary>
        /// /proc/cpuinfo as one block of fields per logical processor.
        /// </summary>
        private static Dictionary<int, Dictionary<string, string>> CpuInfo()
        {
            var blocks = new Dictionary<int, Dictionary<string, string>>();
            Dictionary<string, string> block = null;
            foreach (string line in ReadLines("/proc/cpuinfo"))
            {
                int colon = line.IndexOf(':');
                if (colon < 0)
                {
                    continue;
                }
                string key = line.Substring(0, colon).Trim();
                string value = line.Substring(colon + 1).Trim();
                if (key == "processor" && int.TryParse(value, out int n))
                {
                    blocks[n] = block = new Dictionary<string, string>();
                }
                else if (block != null)
                {
                    block[key] = value;
                }
            }
            return blocks;
        }

        /// <summary>
        /// x86: the CPUID leaf 1 signature (EAX, from family, model and stepping) after the EDX
        /// feature bits (from the flags), as Windows shows them. ARM: the main ID register
        /// (MIDR_EL1), from /sys or put together from the cpuinfo fields.
        /// </summary>
        private static string ProcessorId(int cpu, Dictionary<string, string> info)
        {
            // The EDX half is rebuilt only from the flag names that /proc/cpuinfo lists. A feature
            // bit the kernel hides or names differently therefore comes out as 0 here, whereas
            // Windows takes both words of this value straight from the CPUID instruction.
            string flags = Value(info, "flags");
            if (flags != null && int.TryParse(Value(info, "cpu family"), out int family)
                && int.TryParse(Value(info, "model"), out int model) && int.TryParse(Value(info, "stepping"), out int stepping))
            {
                var names = new HashSet<string>(flags.Split(' '));
                uint edx = 0;
                for (int bit = 0; bit < 32; bit++)
                {
                    if (EdxFlags[bit] != null && names.Contains(EdxFlags[bit]))
                    {
                        edx |= 1u << bit;
                    }
                }
                int baseFamily = Math.Min(family, 15);
                uint eax = (uint)(stepping & 0xF | (model & 0xF) << 4 | baseFamily << 8 | (model >> 4 & 0xF) << 16 | (family - baseFamily & 0xFF) << 20);
                return edx.ToString("X8") + eax.ToString("X8");
            }
            string midr = Read(Cpu + "/cpu" + cpu + "/regs/identification/midr_el1");
            if (midr != null)
            {
                return ulong.Parse(midr.Replace("0x", string.Empty), NumberStyles.HexNumber).ToString("X16");
            }
            long? implementer = Hex(Value(info, "CPU implementer")), variant = Hex(Value(info, "CPU variant")), part = Hex(Value(info, "CPU part"));
            if (implementer != null && variant != null && part != null && long.TryParse(Value(info, "CPU revision"), out long revision))
            {
                return (implementer << 24 | variant << 20 | 0xFL << 16 | part << 4 | revision).Value.ToString("X16");
            }
            return null;
        }

        private static string Arm(Dictionary<string, string> info, string format)
        {
            string implementer = Value(info, "CPU implementer"), part = Value(info, "CPU part");
            if (implementer == null || part == null)
            {
                return null;
            }
            return string.Format(format, implementer, part, Hex(Value(info, "CPU variant")) ?? 0, Value(info, "CPU revision") ?? "0");
        }

        private static ushort? Architecture()
        {
            switch (RuntimeInformation.OSArchitecture)
            {
                case System.Runtime.InteropServices.Architecture.X86: return 0;
                case System.Runtime.InteropServices.Architecture.Arm: return 5;
                case System.Runtime.InteropServices.Architecture.X64: return 9;
                case System.Runtime.InteropServices.Architecture.Arm64: return 12;
                default: return null;
            }
        }

        private static uint? Mhz(long? khz)
        {
            return khz == null ? null : (uint?)(khz.Value / 1000);
        }

        /// <summary>
        /// Total size in KB of the caches of a level that the processors of a package use, each
        /// cache counted once.
        /// </summary>
        private static uint? CacheKb(IEnumerable<int> package, int level)
        {
            var caches = new Dictionary<string, long>();
            foreach (int cpu in package)
            {
                string dir = Cpu + "/cpu" + cpu + "/cache";
                if (!Directory.Exists(dir))
                {
                    continue;
                }
                foreach (string index in Directory.GetDirectories(dir, "index*"))
                {
                    string size = Read(index + "/size");
                    if (ReadLong(index + "/level") == level && size != null && size.EndsWith("K"))
                    {
                        caches[Read(index + "/shared_cpu_list") ?? index] = long.Parse(size.TrimEnd('K'));
                    }
                }
            }
            return caches.Count == 0 ? null : (uint?)caches.Values.Sum();
        }

        #endregion

        #region Disks

        /// <summary>
        /// The physical disks (block devices with a device behind them, CD-ROMs apart), with
        /// their index.
        /// </summary>
        private static List<Tuple<int, string>> Disks()
        {
            return BlockDevices().Where(b => ReadLong(b + "/device/type") != 5)
                .Select((b, i) => Tuple.Create(i, b)).ToList();
        }

        private static IEnumerable<string> BlockDevices()
        {
            if (!Directory.Exists("/sys/block"))
            {
                return new string[0];
            }
            return Directory.GetDirectories("/sys/block").Where(b => Directory.Exists(b + "/device")).OrderBy(b => b, StringComparer.Ordinal);
        }

        private static Dictionary<string, object> DiskDrive(int index, string block)
        {
            string model = Model(block);
            ulong size = (ulong)(ReadLong(block + "/size") ?? 0) * 512;
            uint sector = (uint)(ReadLong(block + "/queue/logical_block_size") ?? 512);
            string path = DevicePath(block);
            bool removable = ReadLong(block + "/removable") == 1;
            // DeviceID and Name are the /dev path in this stub, where Windows gives the
            // \\.\PHYSICALDRIVEn form. Size is the full sector count times 512, while Windows
            // works out Win32_DiskDrive.Size from the drive's reported geometry, which usually
            // comes to less than the full capacity.
            return Properties(
                "DeviceID", "/dev/" + Path.GetFileName(block),
                "Name", "/dev/" + Path.GetFileName(block),
                "Index", (uint)index,
                "Model", model,
                "Caption", model ?? Path.GetFileName(block),
                "Description", "Disk drive",
                "Manufacturer", Read(block + "/device/vendor"),
                "SerialNumber", Read(block + "/serial") ?? Read(block + "/device/serial"),
                "FirmwareRevision", Read(block + "/device/rev") ?? Read(block + "/device/firmware_rev"),
                "Size", size,
                "BytesPerSector", sector,
                "TotalSectors", size / sector,
                "Partitions", (uint)Partitions(block).Count(),
                "MediaLoaded", size > 0,
                "MediaType", removable ? "Removable Media" : "Fixed hard disk media",
                "InterfaceType", path.Contains("/usb") ? "USB" : path.Contains("/ata") ? "IDE" : "SCSI",
                "PNPDeviceID", path,
                "Status", "OK");
        }

        private static Dictionary<string, object> PhysicalMedia(string block)
        {
            // Tag is the /dev path here, where Windows uses the \\.\PHYSICALDRIVEn form for
            // Win32_PhysicalMedia.
            return Properties(
                "Tag", "/dev/" + Path.GetFileName(block),
                "Name", "/dev/" + Path.GetFileName(block),
                "Caption", "Physical Media",
                "Description", "Physical Media",
                "Model", Model(block),
                "Manufacturer", Read(block + "/device/vendor"),
                "SerialNumber", Read(block + "/serial") ?? Read(block + "/device/serial"),
                "Capacity", (ulong)(ReadLong(block + "/size") ?? 0) * 512,
                "Removable", ReadLong(block + "/removable") == 1);
        }

        private static List<Dictionary<string, object>> DiskPartitions()
        {
            var result = new List<Dictionary<string, object>>();
            foreach (var disk in Disks())
            {
                ulong blockSize = (ulong)(ReadLong(disk.Item2 + "/queue/logical_block_size") ?? 512);
                foreach (string partition in Partitions(disk.Item2).OrderBy(p => ReadLong(p + "/partition")))
                {
                    long number = ReadLong(partition + "/partition").Value;
                    string id = "Disk #" + disk.Item1 + ", Partition #" + (number - 1);
                    ulong size = (ulong)(ReadLong(partition + "/size") ?? 0) * 512;
                    result.Add(Properties(
                        "DeviceID", id,
                        "Name", id,
                        "Caption", id,
                        "Description", "/dev/" + Path.GetFileName(partition),
                        "DiskIndex", (uint)disk.Item1,
                        "Index", (uint)(number - 1),
                        "BlockSize", blockSize,
                        "NumberOfBlocks", size / blockSize,
                        "Size", size,
                        "StartingOffset", (ulong)(ReadLong(partition + "/start") ?? 0) * 512,
                        "Status", "OK"));
                }
            }
            return result;
        }

        private static IEnumerable<string> Partitions(string block)
        {
            return Directory.GetDirectories(block).Where(d => File.Exists(d + "/partition"));
        }

        private static List<Dictionary<string, object>> CdromDrives()
        {
            return BlockDevices().Where(b => ReadLong(b + "/device/type") == 5).Select(b =>
            {
                string device = "/dev/" + Path.GetFileName(b);
                long size = ReadLong(b + "/size") ?? 0;
                return Properties(
                    "DeviceID", device,
                    "Drive", device,
                    "Id", device,
                    "Name", Model(b) ?? device,
                    "Caption", Model(b) ?? device,
                    "Description", "CD-ROM Drive",
                    "Manufacturer", Read(b + "/device/vendor"),
                    "MfrAssignedRevisionLevel", Read(b + "/device/rev"),
                    "MediaLoaded", size > 0,
                    "Size", size > 0 ? (ulong?)((ulong)size * 512) : null,
                    "PNPDeviceID", DevicePath(b),
                    "Status", "OK");
            }).ToList();
        }

        private static string Model(string block)
        {
            return Read(block + "/device/model") ?? Read(block + "/device/name");
        }

        /// <summary>
        /// The sysfs path of the device behind a block device, with the links followed.
        /// </summary>
        private static string DevicePath(string block)
        {
            string real = Path.GetFullPath(Path.Combine("/sys/block", Readlink(block) ?? Path.GetFileName(block)));
            return Path.GetFullPath(Path.Combine(real, Readlink(real + "/device") ?? "device"));
        }

        [DllImport("libc")]
        private static extern IntPtr readlink(string path, byte[] buffer, IntPtr size);

        /// <summary>
        /// The target of a symbolic link; null for a path that is not one.
        /// </summary>
        private static string Readlink(string path)
        {
            byte[] buffer = new byte[4096];
            long length = readlink(path, buffer, (IntPtr)buffer.Length).ToInt64();
            return length < 0 ? null : System.Text.Encoding.UTF8.GetString(buffer, 0, (int)length);
        }

        #endregion

        #region Memory and board

        /// <summary>
        /// One device per run of contiguous online memory blocks; addresses in KB.
        /// </summary>
        private static List<Dictionary<string, object>> MemoryDevices()
        {
            const string memory = "/sys/devices/system/memory";
            var ranges = new List<ulong[]>();
            string blockText = Read(memory + "/block_size_bytes");
            if (blockText != null)
            {
                ulong blockSize = ulong.Parse(blockText, NumberStyles.HexNumber);
                var blocks = Directory.GetDirectories(memory, "memory*").Where(d => Read(d + "/state") == "online")
                    .Select(d => ulong.Parse(Path.GetFileName(d).Substring(6))).OrderBy(n => n);
                foreach (ulong block in blocks)
                {
                    if (ranges.Count > 0 && ranges[ranges.Count - 1][1] == block * blockSize)
                    {
                        ranges[ranges.Count - 1][1] += blockSize;
                    }
                    else
                    {
                        ranges.Add(new[] { block * blockSize, (block + 1) * blockSize });
                    }
                }
            }
            else
            {
                string total = ReadLines("/proc/meminfo").FirstOrDefault(l => l.StartsWith("MemTotal:"));
                if (total != null)
                {
                    ranges.Add(new[] { 0UL, ulong.Parse(Regex.Match(total, @"\d+").Value) * 1024 });
                }
            }
            return ranges.Select((r, i) => Properties(
                "DeviceID", "Memory Device " + i,
                "Name", "Memory Device",
                "Caption", "Memory Device",
                "Description", "Memory Device",
                "StartingAddress", r[0] / 1024,
                "EndingAddress", r[1] / 1024 - 1,
                "BlockSize", 1024UL,
                "NumberOfBlocks", (r[1] - r[0]) / 1024,
                "Status", "OK")).ToList();
        }

        private static List<Dictionary<string, object>> Motherboard()
        {
            string[] buses = Directory.Exists("/sys/bus") ? Directory.GetDirectories("/sys/bus").Select(Path.GetFileName).ToArray() : new string[0];
            string name = Read("/sys/class/dmi/id/board_name") ?? Read("/proc/device-tree/model")?.TrimEnd('\0') ?? "Motherboard";
            return new List<Dictionary<string, object>>
            {
                Properties(
                    "DeviceID", "Motherboard",
                    "Name", name,
                    "Caption", name,
                    "Description", "Motherboard",
                    "PrimaryBusType", buses.Contains("pci") ? "PCI" : null,
                    "SecondaryBusType", buses.Contains("isa") ? "ISA" : buses.Contains("usb") ? "USB" : null,
                    "RevisionNumber", Read("/sys/class/dmi/id/board_version"),
                    "Status", "OK")
            };
        }

        /// <summary>
        /// The PCI buses (bus type 5).
        /// </summary>
        private static List<Dictionary<string, object>> Buses()
        {
            const string pciBus = "/sys/class/pci_bus";
            if (!Directory.Exists(pciBus))
            {
                return new List<Dictionary<string, object>>();
            }
            // Only PCI buses are listed in this stub, whereas Windows also returns Win32_Bus
            // instances for its other bus types.
            return Directory.GetFileSystemEntries(pciBus).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).Select(n =>
            {
                uint number = uint.Parse(n.Substring(n.LastIndexOf(':') + 1), NumberStyles.HexNumber);
                return Properties(
                    "DeviceID", "PCI_BUS_" + number,
                    "Name", "PCI_BUS_" + number,
                    "Caption", "Bus",
                    "Description", "PCI bus " + n,
                    "BusNum", number,
                    "BusType", 5u,
                    "Status", "OK");
            }).ToList();
        }

        #endregion

        #region Other devices

        private static List<Dictionary<string, object>> Batteries()
        {
            const string supplies = "/sys/class/power_supply";
            var result = new List<Dictionary<string, object>>();
            if (!Directory.Exists(supplies))
            {
                return result;
            }
            foreach (string supply in Directory.GetFileSystemEntries(supplies).Where(s => Read(s + "/type") == "Battery"))
            {
                string name = Read(supply + "/model_name") ?? Path.GetFileName(supply);
                string status = Read(supply + "/status");
                ushort? batteryStatus = status == "Discharging" ? 1 : status == "Charging" ? 6 : status == "Full" ? 3 : status == "Not charging" ? (ushort?)2 : null;
                string technology = Read(supply + "/technology");
                ushort? chemistry = technology == "NiCd" ? 3 : technology == "NiMH" ? 4 : technology == "Li-ion" ? 6 : technology == "Li-poly" ? (ushort?)8 : null;
                long? energyNow = ReadLong(supply + "/energy_now"), powerNow = ReadLong(supply + "/power_now");
                result.Add(Properties(
                    "DeviceID", Read(supply + "/serial_number") ?? Path.GetFileName(supply),
                    "Name", name,
                    "Caption", name,
                    "Description", Read(supply + "/manufacturer"),
                    "BatteryStatus", batteryStatus,
                    "Chemistry", chemistry,
                    "EstimatedChargeRemaining", (ushort?)ReadLong(supply + "/capacity"),
                    "EstimatedRunTime", status == "Discharging" && energyNow != null && powerNow > 0 ? (uint?)(energyNow * 60 / powerNow) : null,
                    "DesignVoltage", (ulong?)(ReadLong(supply + "/voltage_min_design") / 1000),
                    "DesignCapacity", (uint?)(ReadLong(supply + "/energy_full_design") / 1000),
                    "FullChargeCapacity", (uint?)(ReadLong(supply + "/energy_full") / 1000),
                    "Status", "OK"));
            }
            return result;
        }

        /// <summary>
        /// The thermal zones; readings in tenths of a degree Celsius.
        /// </summary>
        private static List<Dictionary<string, object>> TemperatureProbes()
        {
            const string thermal = "/sys/class/thermal";
            var result = new List<Dictionary<string, object>>();
            if (!Directory.Exists(thermal))
            {
                return result;
            }
            foreach (string zone in Directory.GetFileSystemEntries(thermal, "thermal_zone*").OrderBy(z => z, StringComparer.Ordinal))
            {
                string type = Read(zone + "/type") ?? Path.GetFileName(zone);
                int? critical = null;
                for (int i = 0; File.Exists(zone + "/trip_point_" + i + "_type"); i++)
                {
                    if (Read(zone + "/trip_point_" + i + "_type") == "critical")
                    {
                        critical = (int?)(ReadLong(zone + "/trip_point_" + i + "_temp") / 100);
                    }
                }
                result.Add(Properties(
                    "DeviceID", Path.GetFileName(zone),
                    "Name", type,
                    "Caption", type,
                    "Description", type,
                    "CurrentReading", (int?)(ReadLong(zone + "/temp") / 100),
                    "UpperThresholdCritical", critical,
                    "Status", "OK"));
            }
            return result;
        }

        /// <summary>
        /// The input devices that the keyboard handler serves and that repeat keys.
        /// </summary>
        private static List<Dictionary<string, object>> Keyboards()
        {
            var result = new List<Dictionary<string, object>>();
            string name = null, sysfs = null, handlers = null;
            long events = 0;
            foreach (string line in ReadLines("/proc/bus/input/devices").Concat(new[] { string.Empty }))
            {
                if (line.StartsWith("N: Name="))
                {
                    name = line.Substring(8).Trim('"');
                }
                else if (line.StartsWith("S: Sysfs="))
                {
                    sysfs = line.Substring(9);
                }
                else if (line.StartsWith("H: Handlers="))
                {
                    handlers = line.Substring(12);
                }
                else if (line.StartsWith("B: EV="))
                {
                    events = Hex(line.Substring(6)) ?? 0;
                }
                else if (line.Length == 0)
                {
                    if (name != null && handlers != null && handlers.Split(' ').Contains("kbd") && (events & 0x100000) != 0)
                    {
                        result.Add(Properties(
                            "DeviceID", sysfs ?? name,
                            "Name", name,
                            "Caption", name,
                            "Description", name,
                            "PNPDeviceID", sysfs,
                            "Status", "OK"));
                    }
                    name = sysfs = handlers = null;
                    events = 0;
                }
            }
            return result;
        }

        /// <summary>
        /// The sound cards of /proc/asound/cards (" 0 [PCH    ]: HDA-Intel - HDA Intel PCH").
        /// </summary>
        private static List<Dictionary<string, object>> SoundDevices()
        {
            var result = new List<Dictionary<string, object>>();
            foreach (string line in ReadLines("/proc/asound/cards"))
            {
                Match card = Regex.Match(line, @"^\s*(\d+)\s+\[(.*?)\s*\]:\s*(.*?)\s+-\s+(.*)$");
                if (card.Success)
                {
                    result.Add(Properties(
                        "DeviceID", "card" + card.Groups[1].Value,
                        "Name", card.Groups[4].Value,
                        "ProductName", card.Groups[4].Value,
                        "Caption", card.Groups[4].Value,
                        "Description", card.Groups[3].Value,
                        "Status", "OK"));
                }
            }
            return result;
        }

        /// <summary>
        /// The printers of the print system (CUPS); none when there is no print system.
        /// </summary>
        private static List<Dictionary<string, object>> Printers()
        {
            var result = new List<Dictionary<string, object>>();
            try
            {
                string defaultPrinter = new PrinterSettings().PrinterName;
                foreach (string printer in PrinterSettings.InstalledPrinters)
                {
                    result.Add(Properties(
                        "DeviceID", printer,
                        "Name", printer,
                        "Caption", printer,
                        "Default", printer == defaultPrinter,
                        "Status", "OK"));
                }
            }
            catch (DllNotFoundException)
            {
            }
            return result;
        }

        /// <summary>
        /// The connected display outputs; the screen size is the preferred (first) mode and the
        /// maker the EDID's three-letter code.
        /// </summary>
        private static List<Dictionary<string, object>> DesktopMonitors()
        {
            const string drm = "/sys/class/drm";
            var result = new List<Dictionary<string, object>>();
            if (!Directory.Exists(drm))
            {
                return result;
            }
            foreach (string output in Directory.GetFileSystemEntries(drm, "card*-*").OrderBy(o => o, StringComparer.Ordinal).Where(o => Read(o + "/status") == "connected"))
            {
                Match mode = Regex.Match(ReadLines(output + "/modes").FirstOrDefault() ?? string.Empty, @"^(\d+)x(\d+)");
                byte[] edid = File.Exists(output + "/edid") ? File.ReadAllBytes(output + "/edid") : new byte[0];
                string maker = edid.Length >= 10
                    ? new string(new[] { 10, 5, 0 }.Select(s => (char)('@' + ((edid[8] << 8 | edid[9]) >> s & 31))).ToArray())
                    : null;
                result.Add(Properties(
                    "DeviceID", "DesktopMonitor" + (result.Count + 1),
                    "Name", Path.GetFileName(output),
                    "Caption", Path.GetFileName(output),
                    "Description", Path.GetFileName(output),
                    "MonitorManufacturer", maker,
                    "ScreenWidth", mode.Success ? (uint?)uint.Parse(mode.Groups[1].Value) : null,
                    "ScreenHeight", mode.Success ? (uint?)uint.Parse(mode.Groups[2].Value) : null,
                    "Status", "OK"));
            }
            return result;
        }

        /// <summary>
        /// The kernel's drivers, one per name, from /sys/bus/*/drivers.
        /// </summary>
        private static List<Dictionary<string, object>> SystemDrivers()
        {
            var result = new List<Dictionary<string, object>>();
            var names = new HashSet<string>();
            if (!Directory.Exists("/sys/bus"))
            {
                return result;
            }
            foreach (string bus in Directory.GetDirectories("/sys/bus").OrderBy(b => b, StringComparer.Ordinal))
            {
                if (!Directory.Exists(bus + "/drivers"))
                {
                    continue;
                }
                foreach (string driver in Directory.GetDirectories(bus + "/drivers").OrderBy(d => d, StringComparer.Ordinal))
                {
                    string name = Path.GetFileName(driver);
                    if (names.Add(name))
                    {
                        // Every driver found under a bus's drivers folder gets State Running and
                        // Started true whatever its real state. Windows reports each driver
                        // service's actual state and lists stopped drivers as well.
                        result.Add(Properties(
                            "Name", name,
                            "DisplayName", name,
                            "Caption", name,
                            "Description", Path.GetFileName(bus) + " driver",
                            "ServiceType", "Kernel Driver",
                            "State", "Running",
                            "Started", true,
                            "Status", "OK"));
                    }
                }
            }
            return result;
        }

        #endregion

        #region Reading

        /// <summary>
        /// Name/value pairs; a null value is left out.
        /// </summary>
        private static Dictionary<string, object> Properties(params object[] pairs)
        {
            // A null value is dropped rather than stored, so the instance has no such property at
            // all. A WMI object keeps every property of its class and gives null for one that has
            // no value.
            var properties = new Dictionary<string, object>();
            for (int i = 0; i < pairs.Length; i += 2)
            {
                if (pairs[i + 1] != null)
                {
                    properties[(string)pairs[i]] = pairs[i + 1];
                }
            }
            return properties;
        }

        private static string Value(Dictionary<string, string> info, string key)
        {
            return info.TryGetValue(key, out string value) && value.Length > 0 ? value : null;
        }

        /// <summary>
        /// A file's text, trimmed; null when it cannot be read or is empty.
        /// </summary>
        private static string Read(string path)
        {
            try
            {
                string text = File.ReadAllText(path).Trim();
                return text.Length > 0 ? text : null;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                return null;
            }
        }

        private static long? ReadLong(string path)
        {
            return long.TryParse(Read(path), NumberStyles.Integer, CultureInfo.InvariantCulture, out long value) ? (long?)value : null;
        }

        private static long? Hex(string text)
        {
            if (text == null)
            {
                return null;
            }
            text = text.StartsWith("0x") ? text.Substring(2) : text;
            return long.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out long value) ? (long?)value : null;
        }

        private static IEnumerable<string> ReadLines(string path)
        {
            string text = Read(path);
            return text == null ? new string[0] : text.Split('\n');
        }

        #endregion
    }
}
