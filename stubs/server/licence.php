<?php
/*
 * Stand-in for the product's server, its licence state: the server holds no licence; its trial
 * end and its deactivated flag are rows of its settings table (trial_end: a Unix time, 0 = the
 * trial has ended, the default; licence_deactivated: 1 or 0). The site configuration it sends
 * carries them as trialdays (whole days left, rounded up) and deactivated.
 * set_licence.php changes the rows.
 */

function rv_create_licence_settings($_db)
{
    foreach (array('trial_end' => '0', 'licence_deactivated' => '0') as $name => $value)
        rv_query($_db, 'INSERT IGNORE INTO ' . rv_table('settings') . ' (name, value) VALUES (?, ?)', array($name, $value));
}

/** The licence attributes of the site configuration. */
function rv_licence_attributes($_db, $_now)
{
    $left = (int)rv_stored_setting($_db, 'trial_end') - $_now;
    return rv_plain_attr('trialdays', $left > 0 ? (int)ceil($left / 86400) : 0)
        . rv_plain_attr('deactivated', rv_stored_setting($_db, 'licence_deactivated') == '1' ? '1' : '0');
}
