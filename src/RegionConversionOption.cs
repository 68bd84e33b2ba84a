/*
 * Declares two choices, CommentRegion and RemoveRegion; ConversionOptions maps strings of these
 * names to them.
 */
using VBToJavaConverter;

using System.Linq.Expressions;

internal enum RegionConversionOption { CommentRegion, RemoveRegion }
