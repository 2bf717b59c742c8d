/*
 * Empty class the tests expect as the batch edit form.
 */
namespace Ixtetor.Galralin.Batching.EntityBatches;

public class EntityBatchUpdateDto;
