using System;
using Sylenix.DentalDB;

// Usage: dotnet run --project example -- [mapping type number] [starting number]
var mappingType = (CategoryMappingType)(args.Length > 0 ? int.Parse(args[0]) : 1);
int startingFrom = args.Length > 1 ? int.Parse(args[1]) : 1;

using var set = new CategoryMappingSet();
Console.WriteLine($"HasMapping({(int)mappingType}): {set.HasMapping(mappingType)}");
Console.WriteLine($"GetNextFreeNumber({(int)mappingType}, {startingFrom}): {set.GetNextFreeNumber(mappingType, startingFrom)}");
