<?php
/*
 * Part of the stand-in for the product's server (see licence.php): sets its licence state.
 *   php stubs/server/set_licence.php TRIAL_DAYS_LEFT [DEACTIVATED]
 * TRIAL_DAYS_LEFT 0 ends the trial; DEACTIVATED 1 deactivates the licence (default 0).
 */

if (PHP_SAPI !== 'cli')
    exit(1);
require __DIR__ . '/lib.php';

if ($argc < 2 || !ctype_digit($argv[1])) {
    fwrite(STDERR, "usage: php set_licence.php TRIAL_DAYS_LEFT [DEACTIVATED]\n");
    exit(2);
}
$db = rv_db();
if ($db === null) {
    fwrite(STDERR, "no database: check the db_* settings of the configuration file\n");
    exit(1);
}
$days = (int)$argv[1];
rv_store_setting($db, 'trial_end', $days > 0 ? time() + $days * 86400 : 0);
rv_store_setting($db, 'licence_deactivated', isset($argv[2]) && $argv[2] == '1' ? '1' : '0');
echo "trial days left $days, deactivated " . rv_stored_setting($db, 'licence_deactivated') . "\n";
