/*
 * Maps the service's entities to their tables for EF Core and stores every DateTime property as a
 * timestamp without time zone. EF Core runs ConfigureConventions and OnModelCreating when it first
 * builds the model, then reuses that model for later contexts.
 */
using Microsoft.EntityFrameworkCore;
using RenneVik.EvnoZa.Entity;

namespace RenneVik.EvnoZa.Data;

/// <summary>
/// 数据库上下文：每张表按 TableNames 命名
/// </summary>
public class EvnoZaDbContext(DbContextOptions<EvnoZaDbContext> options) : DbContext(options)
{
    /// <inheritdoc />
    protected override void ConfigureConventions(ModelConfigurationBuilder configurationBuilder)
    {
        // The code uses local times (DateTime.Now): they are stored without a time zone.
        configurationBuilder.Properties<DateTime>().HaveColumnType("timestamp without time zone");
    }

    /// <inheritdoc />
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // Each entity but the last takes its table name from a TableNames constant, so changing a
        // constant points that entity at another table.
        modelBuilder.Entity<CheckAnnotation>().ToTable(TableNames.CheckAnnotation);
        modelBuilder.Entity<ChangeImpactMapping>().ToTable(TableNames.ChangeImpactMapping);
        modelBuilder.Entity<DesignChange>().ToTable(TableNames.DesignChange);
        modelBuilder.Entity<InspectionIssues>().ToTable(TableNames.InspectionIssues);
        modelBuilder.Entity<InspectionIssuesCCRelations>().ToTable(TableNames.InspectionIssuesCCRelations);
        modelBuilder.Entity<RectificationRecord>().ToTable(TableNames.RectificationRecord);
        modelBuilder.Entity<ProjectReportInspection>().ToTable(TableNames.ProjectReportInspection);
        modelBuilder.Entity<TypeOfThisInspection>().ToTable(TableNames.TypeOfThisInspection);
        // Here the table name is the class name itself, so renaming the class renames the table it
        // maps to.
        modelBuilder.Entity<StatusChangeLogs>().ToTable(nameof(StatusChangeLogs));
    }
}
