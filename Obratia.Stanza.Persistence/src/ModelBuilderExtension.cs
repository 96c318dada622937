/*
 * Applies one value converter to every property of a given CLR type across all entity types in the
 * model, so DateTime values are stored and read back with a fixed kind.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

namespace Obratia.Stanza.Persistence
{
    public static class ModelBuilderExtension
    {
        public static ModelBuilder UseValueConverterForType<T>(this ModelBuilder modelBuilder, ValueConverter converter)
        {
            return modelBuilder.UseValueConverterForType(typeof(T), converter);
        }

        public static ModelBuilder UseValueConverterForType(this ModelBuilder modelBuilder, Type type, ValueConverter converter)
        {
            foreach (var entityType in modelBuilder.Model.GetEntityTypes())
            {
                // Matching is on the exact property type, so DateTime and DateTime? need separate
                // calls, and only entity types already in the model when this runs are visited.
                foreach (var property in entityType.ClrType.GetProperties().Where(p => p.PropertyType == type))
                    modelBuilder
                        .Entity(entityType.Name)
                        .Property(property.Name)
                        .HasConversion(converter);
            }

            return modelBuilder;
        }

        public static void SetDefaultDateTimeKind(this ModelBuilder modelBuilder, DateTimeKind kind)
        {
            modelBuilder.UseValueConverterForType<DateTime>(new DateTimeKindValueConverter(kind));
            modelBuilder.UseValueConverterForType<DateTime?>(new DateTimeKindValueConverter(kind));
        }

        public class DateTimeKindValueConverter : ValueConverter<DateTime, DateTime>
        {
            /// <summary>
            /// Writes convert to UTC, where ToUniversalTime treats an Unspecified value as local;
            /// reads keep the stored ticks and only stamp the given kind.
            /// </summary>
            public DateTimeKindValueConverter(DateTimeKind kind, ConverterMappingHints? mappingHints = null) : 
                base(v => v.ToUniversalTime(), v => DateTime.SpecifyKind(v, kind), mappingHints)
            {
            }
        }
    }
}
